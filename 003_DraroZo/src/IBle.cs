namespace DraroZo
{
    /// <summary>
    /// handle dependency service for Bluetooth
    /// </summary>
    public interface IBle
    {
        bool IsAdvertising { get; }
        /// <summary>
        /// UID, Major and Minor identify the advertised beacon.
        /// </summary>
        void Start(string UID, int Major, int Minor);
        /// <summary>
        /// FullStop defaults to false, so a plain Stop call is the lighter stop.
        /// </summary>
        void Stop(bool FullStop = false);
        int AdvertisingMode { get; set; }
        int PowerLevel { get; set; }
    }
}

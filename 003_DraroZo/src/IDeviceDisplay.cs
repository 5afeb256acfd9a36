namespace DraroZo
{
    /// <summary>
    /// Implemented per platform to report screen density for scaling.
    /// </summary>
    public interface IDeviceDisplay
    {
        /// <summary>
        /// get the screen density of the platform
        /// </summary>
        int GetDisplayDpi();
    }
}

namespace DraroZo.Droid
{
    /// <summary>
    /// Where the beacon service is in starting up, as the BleBeacon facade tracks it.
    /// </summary>
    public enum ServiceStatusEnum
    {
        Stopped = 0,
        Starting,
        Started
    }

    /// <summary>
    /// A request queued (as an int) by the BleBeacon facade until its service exists.
    /// </summary>
    public enum ServiceCommand
    {
        Start,
        Stop
    }
}

namespace DraroZo
{
    /// <summary>
    /// Raised with the requested map display state, whether traffic is shown and whether the map
    /// follows the user.
    /// </summary>
    public delegate void MapFeaturesHandler(bool ShowTraffic, bool FollowMe);
}

/*
 * Static slots for the main activity and notification icon, used to start the beacon service and
 * build its notification.
 */
using Android.App;

namespace DraroZo.Droid
{
    public static class CMApp
    {
        public static Activity MainActivity { get; set; }

        public static int AppIcon { get; set; }
    }
}

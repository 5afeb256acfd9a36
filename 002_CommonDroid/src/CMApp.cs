/*
 * Static, process-wide settable slots for an Android activity and an icon id.
 */
using Android.App;
using Android.Util;

namespace Common.Droid
{
    public static class CMApp
    {
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public static Activity MainActivity { get; set; }

        /// <summary>
        /// Zero until assigned.
        /// </summary>
        public static int AppIcon { get; set; }
    }
}

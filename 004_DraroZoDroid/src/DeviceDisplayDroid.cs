using Xamarin.Forms;

[assembly: Dependency(typeof(DraroZo.Droid.DeviceDisplayDroid))]

namespace DraroZo.Droid
{
    /// <summary>
    /// The screen's density from the display metrics (1 for 160 dpi, 4 for 640 dpi).
    /// </summary>
    public class DeviceDisplayDroid : IDeviceDisplay
    {
        public int GetDisplayDpi()
        {
            return (int)Android.Content.Res.Resources.System.DisplayMetrics.Density;
        }
    }
}

using Xamarin.Forms;

[assembly: Dependency(typeof(DraroZo.Droid.ContentDroid))]

namespace DraroZo.Droid
{
    /// <summary>
    /// Bundled content lives in the app's assets.
    /// </summary>
    public class ContentDroid : IContent
    {
        public string ContentLocation()
        {
            return "file:///android_asset/";
        }
    }
}

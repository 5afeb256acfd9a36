// Stands in for Mono.Android's Android.Webkit, Android.Media and Android.Media.TV: the app only
// imports these namespaces, so each holds the one class that names it.
using Android.Content;

namespace Android.Webkit
{
	public class WebView : Android.Views.View
	{
		public WebView(Context context) : base(context)
		{
		}
	}
}

namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
	}
}

namespace Android.Media.TV
{
	public class TvView : Android.Views.ViewGroup
	{
		public TvView(Context context) : base(context)
		{
		}
	}
}

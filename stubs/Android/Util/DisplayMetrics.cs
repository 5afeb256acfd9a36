// Stands in for Mono.Android's Android.Util.DisplayMetrics: the phone screen's density.
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		// Density 1 (160 dots an inch): as the text views assume, a dip is a pixel.
		public float Density { get; set; } = 1;
	}
}

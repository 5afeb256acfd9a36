// Stands in for Mono.Android's Android.Content.Res.Resources: the system resources and their
// display metrics.
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		static Resources sSystem;

		public static Resources System
		{
			get { return sSystem ?? (sSystem = new Resources()); }
		}

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
	}
}

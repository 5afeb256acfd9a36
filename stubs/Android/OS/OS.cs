// Stands in for Mono.Android's Android.OS: the phone's Android version, Bundle and IBinder.
using System;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		O = 26,
		P = 28,
	}

	public static class Build
	{
		public static class VERSION
		{
			// The phone runs Android 9.
			public static BuildVersionCodes SdkInt
			{
				get { return BuildVersionCodes.P; }
			}
		}
	}

	public class Bundle : Java.Lang.Object
	{
		public Bundle()
		{
		}

		protected Bundle(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public interface IBinder : Android.Runtime.IJavaObject
	{
	}
}

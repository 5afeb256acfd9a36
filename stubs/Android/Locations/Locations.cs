// Stands in for Mono.Android's Android.Locations: the phone's location service (LocationManager)
// and the fixes it reports (Location), to the last known fix and to listeners on the main thread.
// The phone's GPS position is set as an emulator's geo fix.
using System.Collections.Generic;
using Xamarin.Forms.Platform.Android;

namespace Android.Locations
{
	public interface ILocationListener : Android.Runtime.IJavaObject
	{
		void OnLocationChanged(Location location);
	}

	public class Location : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		// The GPS receiver's last fix; the phone has no other provider.
		static volatile Location sGpsFix;

		// The GPS listeners of the running app: they end with its process (the main loop's generation).
		static readonly List<KeyValuePair<int, ILocationListener>> sListeners = new List<KeyValuePair<int, ILocationListener>>();

		// The phone's GPS receiver gets a fix at this position (the host's `gps LAT LON`), and the
		// running app's listeners hear of it on the main thread.
		public static void GeoFix(double latitude, double longitude)
		{
			Location lFix = new Location { Latitude = latitude, Longitude = longitude };
			sGpsFix = lFix;
			lock (sListeners)
			{
				sListeners.RemoveAll(l => l.Key != MainLoop.Main.Generation);
				sListeners.ForEach(l => MainLoop.Main.Enqueue(() => l.Value.OnLocationChanged(lFix)));
			}
		}

		public void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
		{
			lock (sListeners)
			{
				if (provider == GpsProvider)
				{
					sListeners.Add(new KeyValuePair<int, ILocationListener>(MainLoop.Main.Generation, listener));
				}
			}
		}

		// Null when that provider has had no fix yet.
		public Location GetLastKnownLocation(string provider)
		{
			return provider == GpsProvider ? sGpsFix : null;
		}
	}
}

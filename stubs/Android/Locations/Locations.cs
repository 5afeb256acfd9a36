// Stands in for Mono.Android's Android.Locations: the phone's location service (LocationManager)
// and the fixes it reports (Location). The phone's GPS position is set as an emulator's geo fix.
namespace Android.Locations
{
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

		// The phone's GPS receiver gets a fix at this position (the host's `gps LAT LON`).
		public static void GeoFix(double latitude, double longitude)
		{
			sGpsFix = new Location { Latitude = latitude, Longitude = longitude };
		}

		// Null when that provider has had no fix yet.
		public Location GetLastKnownLocation(string provider)
		{
			return provider == GpsProvider ? sGpsFix : null;
		}
	}
}

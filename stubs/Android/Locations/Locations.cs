// Stands in for Mono.Android's Android.Locations: the phone's location service (LocationManager)
// and the fixes it reports (Location). The phone's GPS position is set as an emulator's geo fix.
using System;
using System.Collections.Generic;

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public Location(string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		// Milliseconds since 1970 (UTC) when the fix was taken.
		public long Time { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		// The last fix of each provider; the phone has a GPS receiver only.
		static readonly Dictionary<string, Location> sLastFix = new Dictionary<string, Location>();

		// The phone's GPS receiver gets a fix at this position (the host's `gps LAT LON`).
		public static void GeoFix(double latitude, double longitude)
		{
			var lFix = new Location(GpsProvider)
			{
				Latitude = latitude,
				Longitude = longitude,
				Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
			};
			lock (sLastFix)
			{
				sLastFix[GpsProvider] = lFix;
			}
		}

		// Null when that provider has had no fix yet.
		public Location GetLastKnownLocation(string provider)
		{
			lock (sLastFix)
			{
				sLastFix.TryGetValue(provider, out Location lFix);
				return lFix;
			}
		}
	}
}

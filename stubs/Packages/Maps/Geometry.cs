// Stands in for Xamarin.Forms.Maps (package not served here): Position, Distance and MapSpan,
// the geometry that DraroZo's map code computes with.
using System;

namespace Xamarin.Forms.Maps
{
	public struct Position
	{
		public Position(double latitude, double longitude)
		{
			Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
			Longitude = longitude > 180 || longitude < -180 ? (longitude % 360 + 540) % 360 - 180 : longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public struct Distance
	{
		const double MetersPerMile = 1609.344;
		const double MetersPerKilometer = 1000.0;

		public Distance(double meters)
		{
			Meters = meters;
		}

		public double Meters { get; }
		public double Kilometers => Meters / MetersPerKilometer;
		public double Miles => Meters / MetersPerMile;

		public static Distance FromMeters(double meters) => new Distance(meters);
		public static Distance FromKilometers(double kilometers) => new Distance(kilometers * MetersPerKilometer);
		public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
	}

	/// <summary>A region of the map: a centre and its height and width in degrees.</summary>
	public sealed class MapSpan
	{
		// Kilometres per degree of latitude on a sphere of the earth's mean radius (6371 km).
		const double KmPerDegree = 6371.0 * Math.PI / 180.0;

		public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
		{
			Center = center;
			LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 0.00001), 90.0);
			LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 0.00001), 180.0);
		}

		public Position Center { get; }
		public double LatitudeDegrees { get; }
		public double LongitudeDegrees { get; }

		/// <summary>Half the smaller side of the region.</summary>
		public Distance Radius
		{
			get
			{
				double latKm = LatitudeDegrees * KmPerDegree;
				double lonKm = LongitudeDegrees * KmPerDegree * Math.Cos(Center.Latitude * Math.PI / 180.0);
				return Distance.FromKilometers(Math.Min(latKm, lonKm) / 2);
			}
		}

		public static MapSpan FromCenterAndRadius(Position center, Distance radius)
		{
			double latDegrees = 2 * radius.Kilometers / KmPerDegree;
			double cos = Math.Cos(center.Latitude * Math.PI / 180.0);
			double lonDegrees = cos > 0.000001 ? latDegrees / cos : 180.0;
			return new MapSpan(center, latDegrees, lonDegrees);
		}
	}
}

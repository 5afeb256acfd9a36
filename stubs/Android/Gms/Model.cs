// Stands in for Google Maps for Android's Android.Gms.Maps.Model: positions, bounds, the map's
// markers and shapes and their option builders. A shape keeps its options; Remove takes it off
// its map.
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;

namespace Android.Gms.Maps.Model
{
	public sealed class LatLng : Java.Lang.Object
	{
		/// <summary>
		/// This stub stores latitude and longitude as given, while Google's LatLng clamps latitude
		/// to -90..90 and wraps longitude into -180..180.
		/// </summary>
		public LatLng(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed class LatLngBounds : Java.Lang.Object
	{
		LatLngBounds(LatLng southwest, LatLng northeast)
		{
			Southwest = southwest;
			Northeast = northeast;
		}

		public LatLng Southwest { get; }
		public LatLng Northeast { get; }

		public LatLng Center
		{
			get { return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2); }
		}

		public sealed class Builder : Java.Lang.Object
		{
			readonly List<LatLng> mPoints = new List<LatLng>();

			public Builder Include(LatLng point)
			{
				mPoints.Add(point);
				return this;
			}

			public LatLngBounds Build()
			{
				// This takes the plain minimum and maximum longitude, while Google's builder can
				// return bounds that cross the 180th meridian when that span is smaller; with no
				// points, Min throws InvalidOperationException here, where Google's build throws
				// IllegalStateException.
				return new LatLngBounds(new LatLng(mPoints.Min(p => p.Latitude), mPoints.Min(p => p.Longitude)),
					new LatLng(mPoints.Max(p => p.Latitude), mPoints.Max(p => p.Longitude)));
			}
		}
	}

	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromBitmap(Bitmap image)
		{
			return new BitmapDescriptor(image);
		}
	}

	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public string Snippet { get; private set; }
		public BitmapDescriptor Icon { get; private set; }
		public float AnchorU { get; private set; } = 0.5f;
		public float AnchorV { get; private set; } = 1f;

		public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
		public MarkerOptions SetTitle(string title) { Title = title; return this; }
		public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
		public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
		public MarkerOptions Anchor(float u, float v) { AnchorU = u; AnchorV = v; return this; }
	}

	public sealed class CircleOptions : Java.Lang.Object
	{
		public LatLng Center { get; private set; }
		public double Radius { get; private set; }
		public int FillColor { get; private set; }
		public int StrokeColor { get; private set; } = unchecked((int)0xFF000000);
		public float StrokeWidth { get; private set; } = 10;
		public bool IsClickable { get; private set; }

		public CircleOptions InvokeCenter(LatLng center) { Center = center; return this; }
		public CircleOptions InvokeRadius(double radius) { Radius = radius; return this; }
		public CircleOptions InvokeFillColor(int color) { FillColor = color; return this; }
		public CircleOptions InvokeStrokeColor(int color) { StrokeColor = color; return this; }
		public CircleOptions InvokeStrokeWidth(float width) { StrokeWidth = width; return this; }
		public CircleOptions Clickable(bool clickable) { IsClickable = clickable; return this; }
	}

	public sealed class PolygonOptions : Java.Lang.Object
	{
		public IList<LatLng> Points { get; } = new List<LatLng>();
		public int FillColor { get; private set; }
		public int StrokeColor { get; private set; } = unchecked((int)0xFF000000);
		public float StrokeWidth { get; private set; } = 10;
		public bool IsClickable { get; private set; }

		public PolygonOptions Add(LatLng point) { Points.Add(point); return this; }
		public PolygonOptions InvokeFillColor(int color) { FillColor = color; return this; }
		public PolygonOptions InvokeStrokeColor(int color) { StrokeColor = color; return this; }
		public PolygonOptions InvokeStrokeWidth(float width) { StrokeWidth = width; return this; }
		public PolygonOptions Clickable(bool clickable) { IsClickable = clickable; return this; }
	}

	public sealed class PolylineOptions : Java.Lang.Object
	{
		public IList<LatLng> Points { get; } = new List<LatLng>();
		public int Color { get; private set; } = unchecked((int)0xFF000000);
		public float Width { get; private set; } = 10;

		public PolylineOptions Add(LatLng point) { Points.Add(point); return this; }
		public PolylineOptions InvokeColor(int color) { Color = color; return this; }
		public PolylineOptions InvokeWidth(float width) { Width = width; return this; }
	}

	public sealed class Marker : Java.Lang.Object
	{
		readonly GoogleMap mMap;

		internal Marker(GoogleMap map, MarkerOptions options)
		{
			mMap = map;
			Position = options.Position;
			Title = options.Title;
			Snippet = options.Snippet;
			Icon = options.Icon;
		}

		public LatLng Position { get; set; }
		public string Title { get; set; }
		public string Snippet { get; set; }
		public BitmapDescriptor Icon { get; private set; }
		public bool IsInfoWindowShown { get; private set; }

		public void SetIcon(BitmapDescriptor icon)
		{
			Icon = icon;
		}

		// One info window is open at a time.
		public void ShowInfoWindow()
		{
			foreach (Marker marker in mMap.Markers)
			{
				marker.IsInfoWindowShown = false;
			}
			IsInfoWindowShown = true;
		}

		public void HideInfoWindow()
		{
			IsInfoWindowShown = false;
		}

		public void Remove()
		{
			IsInfoWindowShown = false;
			mMap.Remove(this);
		}
	}

	public sealed class Circle : Java.Lang.Object
	{
		readonly GoogleMap mMap;

		internal Circle(GoogleMap map, CircleOptions options)
		{
			mMap = map;
			Options = options;
			Center = options.Center;
			Radius = options.Radius;
		}

		public CircleOptions Options { get; }
		public LatLng Center { get; set; }
		public double Radius { get; set; }

		public void Remove()
		{
			mMap.Remove(this);
		}
	}

	public sealed class Polygon : Java.Lang.Object
	{
		readonly GoogleMap mMap;

		internal Polygon(GoogleMap map, PolygonOptions options)
		{
			mMap = map;
			Options = options;
			Points = options.Points.ToList();
		}

		public PolygonOptions Options { get; }
		public IList<LatLng> Points { get; set; }

		public void Remove()
		{
			mMap.Remove(this);
		}
	}

	public sealed class Polyline : Java.Lang.Object
	{
		readonly GoogleMap mMap;

		internal Polyline(GoogleMap map, PolylineOptions options)
		{
			mMap = map;
			Options = options;
			Points = options.Points.ToList();
		}

		public PolylineOptions Options { get; }
		public IList<LatLng> Points { get; set; }

		public void Remove()
		{
			mMap.Remove(this);
		}
	}
}

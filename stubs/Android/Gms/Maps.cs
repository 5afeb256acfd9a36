// Stands in for Google Maps for Android's Android.Gms.Maps: MapView and GoogleMap. The map keeps
// what is added to it and its settings; the host taps it with TapMarker, TapInfoWindow and TapMap,
// which raise the map's click events as a finger on the phone's map would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Widget;

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady(GoogleMap googleMap);
	}

	public class MapView : FrameLayout
	{
		readonly GoogleMap mMap = new GoogleMap();

		public MapView(Context context) : base(context)
		{
		}

		// The view's map, for the host that taps it.
		public GoogleMap Map
		{
			get { return mMap; }
		}

		// The map here is ready as soon as the view exists, so the callback runs at once.
		public void GetMapAsync(IOnMapReadyCallback callback)
		{
			callback.OnMapReady(mMap);
		}
	}

	public sealed class UiSettings : Java.Lang.Object
	{
		public bool ZoomControlsEnabled { get; set; } = true;
		public bool MyLocationButtonEnabled { get; set; } = true;
	}

	public sealed class GoogleMap : Java.Lang.Object
	{
		const double EarthRadiusMetres = 6371009;

		readonly List<Marker> mMarkers = new List<Marker>();
		readonly List<Circle> mCircles = new List<Circle>();
		readonly List<Polygon> mPolygons = new List<Polygon>();
		readonly List<Polyline> mPolylines = new List<Polyline>();

		public event EventHandler<MapClickEventArgs> MapClick;
		public event EventHandler<MarkerClickEventArgs> MarkerClick;
		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;
		public event EventHandler<CircleClickEventArgs> CircleClick;
		public event EventHandler<PolygonClickEventArgs> PolygonClick;
		public event EventHandler<MarkerDragStartEventArgs> MarkerDragStart;
		public event EventHandler<MarkerDragEventArgs> MarkerDrag;
		public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd;

		internal GoogleMap()
		{
		}

		public IReadOnlyList<Marker> Markers { get { return mMarkers; } }
		public IReadOnlyList<Circle> Circles { get { return mCircles; } }
		public IReadOnlyList<Polygon> Polygons { get { return mPolygons; } }
		public IReadOnlyList<Polyline> Polylines { get { return mPolylines; } }
		public UiSettings UiSettings { get; } = new UiSettings();
		public bool TrafficEnabled { get; set; }
		public IInfoWindowAdapter InfoWindowAdapter { get; private set; }

		public void SetInfoWindowAdapter(IInfoWindowAdapter adapter)
		{
			InfoWindowAdapter = adapter;
		}

		public Marker AddMarker(MarkerOptions options)
		{
			Marker marker = new Marker(this, options);
			mMarkers.Add(marker);
			return marker;
		}

		public Circle AddCircle(CircleOptions options)
		{
			Circle circle = new Circle(this, options);
			mCircles.Add(circle);
			return circle;
		}

		public Polygon AddPolygon(PolygonOptions options)
		{
			Polygon polygon = new Polygon(this, options);
			mPolygons.Add(polygon);
			return polygon;
		}

		public Polyline AddPolyline(PolylineOptions options)
		{
			Polyline polyline = new Polyline(this, options);
			mPolylines.Add(polyline);
			return polyline;
		}

		public void Clear()
		{
			mMarkers.Clear();
			mCircles.Clear();
			mPolygons.Clear();
			mPolylines.Clear();
		}

		internal void Remove(Java.Lang.Object item)
		{
			switch (item)
			{
				case Marker marker: mMarkers.Remove(marker); break;
				case Circle circle: mCircles.Remove(circle); break;
				case Polygon polygon: mPolygons.Remove(polygon); break;
				case Polyline polyline: mPolylines.Remove(polyline); break;
			}
		}

		// A tap on a marker: its click listeners run; unless one handles the click (the default
		// once a listener is set), the marker's info window opens.
		public void TapMarker(Marker marker)
		{
			MarkerClickEventArgs e = new MarkerClickEventArgs(true, marker);
			MarkerClick?.Invoke(this, e);
			if (MarkerClick == null || !e.Handled)
			{
				marker.ShowInfoWindow();
			}
		}

		// A tap on a marker's open info window.
		public void TapInfoWindow(Marker marker)
		{
			if (marker.IsInfoWindowShown)
			{
				InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker));
			}
		}

		// A tap on the map at a point: the topmost clickable circle or polygon there gets the click,
		// else the map itself; an open info window closes.
		public void TapMap(LatLng point)
		{
			foreach (Marker marker in mMarkers)
			{
				marker.HideInfoWindow();
			}
			Circle circle = mCircles.LastOrDefault(c => c.Options.IsClickable && Distance(c.Center, point) <= c.Radius);
			Polygon polygon = mPolygons.LastOrDefault(p => p.Options.IsClickable && Contains(p.Points, point));
			if (circle != null)
			{
				CircleClick?.Invoke(this, new CircleClickEventArgs(circle));
			}
			else if (polygon != null)
			{
				PolygonClick?.Invoke(this, new PolygonClickEventArgs(polygon));
			}
			else
			{
				MapClick?.Invoke(this, new MapClickEventArgs(point));
			}
		}

		// Great-circle distance in metres.
		static double Distance(LatLng a, LatLng b)
		{
			double lat1 = a.Latitude * Math.PI / 180, lat2 = b.Latitude * Math.PI / 180;
			double dLat = lat2 - lat1, dLon = (b.Longitude - a.Longitude) * Math.PI / 180;
			double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
			return 2 * EarthRadiusMetres * Math.Asin(Math.Min(1, Math.Sqrt(h)));
		}

		// Even-odd rule on latitude/longitude.
		static bool Contains(IList<LatLng> points, LatLng p)
		{
			bool inside = false;
			for (int i = 0, j = points.Count - 1; i < points.Count; j = i++)
			{
				if ((points[i].Latitude > p.Latitude) != (points[j].Latitude > p.Latitude)
					&& p.Longitude < (points[j].Longitude - points[i].Longitude) * (p.Latitude - points[i].Latitude) / (points[j].Latitude - points[i].Latitude) + points[i].Longitude)
				{
					inside = !inside;
				}
			}
			return inside;
		}

		public interface IInfoWindowAdapter : IJavaObject
		{
			Android.Views.View GetInfoContents(Marker marker);
			Android.Views.View GetInfoWindow(Marker marker);
		}

		public class MapClickEventArgs : EventArgs
		{
			public MapClickEventArgs(LatLng point) { Point = point; }
			public LatLng Point { get; }
		}

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs(bool handled, Marker marker) { Handled = handled; Marker = marker; }
			public bool Handled { get; set; }
			public Marker Marker { get; }
		}

		public class InfoWindowClickEventArgs : EventArgs
		{
			public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public class CircleClickEventArgs : EventArgs
		{
			public CircleClickEventArgs(Circle circle) { Circle = circle; }
			public Circle Circle { get; }
		}

		public class PolygonClickEventArgs : EventArgs
		{
			public PolygonClickEventArgs(Polygon polygon) { Polygon = polygon; }
			public Polygon Polygon { get; }
		}

		public class MarkerDragStartEventArgs : EventArgs
		{
			public MarkerDragStartEventArgs(Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public class MarkerDragEventArgs : EventArgs
		{
			public MarkerDragEventArgs(Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public class MarkerDragEndEventArgs : EventArgs
		{
			public MarkerDragEndEventArgs(Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}
	}
}

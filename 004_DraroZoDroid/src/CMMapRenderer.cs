/*
 * Draws a Xamarin.Forms CMMap on Android's Google Maps and keeps native shapes in step with the
 * shared map's events. OnElementChanged subscribes to the CMMap and asks for the native map.
 * OnMapReady then wires the native click and drag events and draws any fences that are already
 * known. Fences become circles, polygons or point markers in three lists, and the click, shape and
 * radius handlers find them again by exact match on the first coordinate. History and route
 * updates draw trails and set the CMMap's Center and Radius to frame them. Accuracy circles live
 * in mAccuracies, keyed by pin dbID or waypoint index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;

using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;
using DraroZo;
using DraroZo.Droid;
using Android.Graphics;
using Circle = Android.Gms.Maps.Model.Circle;
using Polygon = Android.Gms.Maps.Model.Polygon;
using Polyline = Android.Gms.Maps.Model.Polyline;

[assembly: ExportRenderer(typeof(CMMap), typeof(CMMapRenderer))]
namespace DraroZo.Droid
{
	/// <summary>
	/// Acts as its own info window adapter. Both adapter methods return null, so Google Maps falls
	/// back to its default info window, which shows the marker title and snippet.
	/// </summary>
	public class CMMapRenderer : MapRenderer, GoogleMap.IInfoWindowAdapter
	{
		/// <summary>
		/// The Forms element being drawn. It is set in OnElementChanged and stays null until then,
		/// so most handlers check it first.
		/// </summary>
		private CMMap mMap = null;
		/// <summary>
		/// The polyline from the last route update. It is kept so the next update or a null route
		/// can remove it.
		/// </summary>
		private Polyline mRoute = null;
		/// <summary>
		/// Native fence shapes drawn by LoadFences. These lists stay null until LoadFences runs
		/// with a non-null fence list, and each run empties and rebuilds them.
		/// </summary>
		private List<Circle> mCircleFences = null;
		/// <summary>
		/// Polygons for fences with more than two points, matched later by their first vertex.
		/// </summary>
		private List<Polygon> mPolygonFences = null;
		/// <summary>
		/// Markers for single-point fences with no radius, treated as points of interest.
		/// </summary>
		private List<Marker> mMarkerFences = null;
		/// <summary>
		/// Set by MMap_MapFeaturesUpdated and read by MMap_HistoryUpdated to limit which waypoint
		/// markers are drawn.
		/// </summary>
		private bool mStartStopOnly = false;
		/// <summary>
		/// OnMapReady loads fences only while this is false.
		/// </summary>
		private bool mFencesLoaded = false;
		private Fence mFence = null;
		private List<Marker> mVertices = null; //Separate list of vertices to make it easier to add/remove when moving fences
		/// <summary>
		/// Accuracy circles, each paired with an id. For pins the id is the CMMarker dbID; for
		/// history waypoints it is the waypoint's position in the drawing loop. A list rather than
		/// a dictionary allows more than one entry with the same key, which is why the removals use
		/// RemoveAll.
		/// </summary>
		private List<KeyValuePair<int, Circle>> mAccuracies = new List<KeyValuePair<int, Circle>>();

		/// <summary>
		/// Passes the Android context to the Forms MapRenderer base.
		/// </summary>
		public CMMapRenderer(Context context) : base(context)
		{
			
		}
		
		/// <summary>
		/// Google Maps calls this only when GetInfoWindow returned null. Returning null here too
		/// selects the default window.
		/// </summary>
		public global::Android.Views.View GetInfoContents(Marker marker)
		{
			return null;
		}

		/// <summary>
		/// Google Maps calls this first for a marker's info window; null hands over to
		/// GetInfoContents.
		/// </summary>
		public global::Android.Views.View GetInfoWindow(Marker marker)
		{
			return null;
		}

		/// <summary>
		/// Runs once the native GoogleMap exists, after the GetMapAsync request made in
		/// OnElementChanged. Native events are subscribed and the adapter is set again on each new
		/// map object. Fences are drawn here because MMap_FencesUpdated skips drawing while
		/// NativeMap is still null.
		/// </summary>
		protected override void OnMapReady(GoogleMap map)
		{
			base.OnMapReady(map);
			NativeMap.InfoWindowClick += NativeMap_InfoWindowClick;
			//Weird - why do we have to do this after each map creation???
			NativeMap.SetInfoWindowAdapter(this);
			NativeMap.MarkerClick += NativeMap_MarkerClick;
			NativeMap.MarkerDragEnd += NativeMap_MarkerDragEnd;
			NativeMap.MarkerDragStart += NativeMap_MarkerDragStart;
			NativeMap.MarkerDrag += NativeMap_MarkerDrag;
			NativeMap.PolygonClick += NativeMap_PolygonClick;
			NativeMap.CircleClick += NativeMap_CircleClick;
			// Catches up on fences the CMMap already held before the native map was ready.
			if (mMap != null && mMap.Fences != null && !mFencesLoaded)
			{
				LoadFences(mMap.Fences);
			}
			// Hides the zoom buttons but keeps the my-location button.
			NativeMap.UiSettings.ZoomControlsEnabled = false;
			NativeMap.UiSettings.MyLocationButtonEnabled = true;
		}

		/// <summary>
		/// On a replay map, a marker tap just opens that marker's info window. Otherwise the tap is
		/// matched against single-point fences, and a match shows the fence name in an alert.
		/// </summary>
		private void NativeMap_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
		{
			if (mMap != null)
			{
				if (mMap.IsReplayMap)
				{
					e.Marker.ShowInfoWindow();
				}
				else
				{
					Fence fence = null;
					if (mMap.Fences != null)
					{
						foreach (Fence f in mMap.Fences)
						{
							// Uses exact double equality, so it matches only markers placed at the
							// fence's own coordinates, as LoadFences does for point-of-interest
							// markers.
							if (f.Path.Count == 1 && (e.Marker.Position.Latitude == f.Path[0].Latitude && e.Marker.Position.Longitude == f.Path[0].Longitude))
							{
								fence = f;
								break;
							}
						}
					}
					if (fence != null)
					{
						MessageHandler("", fence.Name, false);
					}
				}
			}
		}
		
		/// <summary>
		/// Only fence circles are created with Clickable(true). Accuracy circles leave it unset, so
		/// taps reach here only for fences. The circle is matched to its fence by centre; the fence
		/// is selected on the CMMap and its name is shown.
		/// </summary>
		private void NativeMap_CircleClick(object sender, GoogleMap.CircleClickEventArgs e)
		{
			Fence fence = null;
			foreach (Fence f in mMap.Fences)
			{
				// A circle fence has one path point, which is also the circle centre set in
				// LoadFences or MMap_ShapeChanged.
				if (f.Path.Count == 1 && (e.Circle.Center.Latitude == f.Path[0].Latitude && e.Circle.Center.Longitude == f.Path[0].Longitude))
				{
					fence = f;
					mMap.SelectFence(f);
					break;
				}
			}
			if (fence != null)
			{
				MessageHandler("", fence.Name, false);
			}
		}

		/// <summary>
		/// A polygon is identified by its first vertex. For example, a fence with path
		/// (1,2),(1,3),(2,3) yields a polygon whose Points[0] is (1,2), which matches that fence's
		/// Path[0].
		/// </summary>
		private void NativeMap_PolygonClick(object sender, GoogleMap.PolygonClickEventArgs e)
		{
			Fence fence = null;
			foreach (Fence f in mMap.Fences)
			{
				if (f.Path.Count > 1 && (e.Polygon.Points[0].Latitude == f.Path[0].Latitude && e.Polygon.Points[0].Longitude == f.Path[0].Longitude))
				{ 
					fence = f;
					mMap.SelectFence(f);
					break;
				}
			}
			if (fence != null)
			{
				MessageHandler("", fence.Name, false);
			}
		}

		/// <summary>
		/// Outside replay mode, tapping a pin's info window selects the device named by the marker
		/// title, which CreateIcon takes from the pin Label.
		/// </summary>
		private void NativeMap_InfoWindowClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
		{
			if (!mMap.IsReplayMap)
			{
				mMap.SelectDevice(e.Marker.Title);
			}
		}

		/// <summary>
		/// async void lets event handlers show an alert without waiting for it. The alert appears
		/// on the Forms main page with a single OK button.
		/// </summary>
		private async void MessageHandler(string Title, string Message, bool IsError = false)
		{
			await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Title, Message, "OK");
		}

		/// <summary>
		/// Moves event subscriptions from the old CMMap to the new one, then requests the native
		/// map; OnMapReady follows when the map is ready. Any exception in this sequence is
		/// swallowed.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
		{
			try
			{
				base.OnElementChanged(e);
				// Unsubscribing keeps a replaced element from still raising events into this
				// renderer.
				if (e.OldElement != null && mMap != null)
				{
					mMap.MapFeaturesUpdated -= MMap_MapFeaturesUpdated;
					mMap.HistoryUpdated -= MMap_HistoryUpdated;
					mMap.RouteUpdated -= MMap_RouteUpdated;
					mMap.FencesUpdated -= MMap_FencesUpdated;
					mMap.FenceRadiusChanged -= MMap_FenceRadiusChanged;
					mMap.EditingFence -= MMap_EditingFence;
					mMap.ShapeChanged -= MMap_ShapeChanged;
					mMap.MapCleared -= MMap_MapCleared;
					mMap.Pins.CollectionChanged -= Pins_CollectionChanged;
				}
				if (e.NewElement != null)
				{
					// The cast assumes the element is a CMMap, which the ExportRenderer attribute
					// ties to this renderer.
					mMap = (CMMap)e.NewElement;
					mMap.MapFeaturesUpdated += MMap_MapFeaturesUpdated;
					mMap.HistoryUpdated += MMap_HistoryUpdated;
					mMap.RouteUpdated += MMap_RouteUpdated;
					mMap.FencesUpdated += MMap_FencesUpdated;
					mMap.MapCleared += MMap_MapCleared;
					mMap.Pins.CollectionChanged += Pins_CollectionChanged;
					mMap.FenceRadiusChanged += MMap_FenceRadiusChanged;
					mMap.EditingFence += MMap_EditingFence;
					mMap.ShapeChanged += MMap_ShapeChanged;
					// The renderer is the callback, so the result arrives in OnMapReady.
					Control.GetMapAsync(this);
				}
			}
			catch (System.Exception)
			{
			};
		}

		/// <summary>
		/// Switches one fence between circle and polygon form on the map. The existing shape is
		/// found by matching Fence.Path[0], removed, and replaced by the new shape, which is added
		/// to the matching list.
		/// </summary>
		private void MMap_ShapeChanged(Fence Fence, bool IsCircle)
		{
			Circle existingCircle = null;
			CircleOptions cOptions;
			Polygon existingPoly = null;
			PolygonOptions pOptions = null;

			try
			{
				if (IsCircle)
				{
					// Looks for the polygon whose first vertex equals the fence's first point, and
					// takes it out of the list before removing it from the map.
					for (int x = 0; x < mPolygonFences.Count; x++)
					{
						if (mPolygonFences[x].Points[0].Latitude == Fence.Path[0].Latitude && mPolygonFences[x].Points[0].Longitude == Fence.Path[0].Longitude)
						{
							existingPoly = mPolygonFences[x];
							mPolygonFences.RemoveAt(x);
							break;
						}
					}
					if (existingPoly != null)
					{ //Remove existing polygon...
						existingPoly.Remove();
						existingPoly = null;
						if (mVertices != null)
						{
							foreach (Marker vertex in mVertices)
							{
								vertex.Remove();
							}
							mVertices.Clear();
						}
						// Counting down from the last index keeps the remaining indices valid. For
						// a 4-point path it removes indices 3, 2 and 1, leaving only the point
						// that becomes the circle centre.
						for (int x = Fence.Path.Count - 1; x > 0; x--)
						{
							Fence.Path.RemoveAt(x);
						}
						// The radius is reset only when a polygon was actually replaced; otherwise
						// the fence keeps its current RadiusMetres.
						Fence.RadiusMetres = 100;
					}
					cOptions = new CircleOptions();
					cOptions.InvokeCenter(new LatLng(Fence.Path[0].Latitude, Fence.Path[0].Longitude));
					cOptions.InvokeRadius(Fence.RadiusMetres);
					cOptions.InvokeFillColor(0x66FF0000);
					cOptions.InvokeStrokeColor(0x66FF0000);
					// A zero stroke width leaves only the translucent fill visible.
					cOptions.InvokeStrokeWidth(0);
					// Makes the circle raise NativeMap_CircleClick.
					cOptions.Clickable(true);
					mCircleFences.Add(NativeMap.AddCircle(cOptions));
				}
				else
				{
					for (int x = 0; x < mCircleFences.Count; x++)
					{
						// Finds the circle by its centre, which is the fence's first path point.
						if (mCircleFences[x].Center.Latitude == Fence.Path[0].Latitude && mCircleFences[x].Center.Longitude == Fence.Path[0].Longitude)
						{
							existingCircle = mCircleFences[x];
							mCircleFences.RemoveAt(x);
							break;
						}
					}
					if (existingCircle != null)
					{
						if (mVertices != null)
						{
							foreach (Marker vertex in mVertices)
							{
								vertex.Remove();
							}
							mVertices.Clear();
						}
						mVertices = null;
						existingCircle.Remove();
						existingCircle = null;
					}
					pOptions = new PolygonOptions();
					pOptions.InvokeFillColor(0x66FF0000);
					pOptions.InvokeStrokeColor(0x660000FF);
					pOptions.InvokeStrokeWidth(10);
					pOptions.Clickable(true);
					// The polygon takes every path point in order.
					foreach (Location location in Fence.Path)
					{
						pOptions.Add(new LatLng(location.Latitude, location.Longitude));
					}
					mPolygonFences.Add(NativeMap.AddPolygon(pOptions));
				}
				// Reports the fence as being edited once its new shape is drawn.
				MMap_EditingFence(Fence, true);
			}
			catch (System.Exception)
			{

			}
		}

		private void MMap_EditingFence(Fence Fence, bool IsEditing)
		{
		}

		private void NativeMap_MarkerDragStart(object sender, GoogleMap.MarkerDragStartEventArgs e)
		{
		}

		private void NativeMap_MarkerDrag(object sender, GoogleMap.MarkerDragEventArgs e)
		{
		}

		private void NativeMap_MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
		{
		}

		/// <summary>
		/// Updates the drawn radius of a single-point fence in place without redrawing it. The
		/// fence's own radius fields are not written here.
		/// </summary>
		private void MMap_FenceRadiusChanged(Fence Fence, double Radius)
		{
			if (Fence.Path.Count == 1 && mCircleFences != null)
			{
				// The fence's circle is found by its centre, as MMap_ShapeChanged finds it.
				Circle lCircle = mCircleFences.Find(x => x.Center.Latitude == Fence.Path[0].Latitude && x.Center.Longitude == Fence.Path[0].Longitude);
				if (lCircle != null)
				{
					lCircle.Radius = Radius;
				}
			}
		}

		/// <summary>
		/// Removes every accuracy circle from the map and empties the list, so later DrawAccuracy
		/// calls start with no stale entries.
		/// </summary>
		private void MMap_MapCleared(object sender, EventArgs e)
		{
			foreach (KeyValuePair<int, Circle> circle in mAccuracies)
			{
				circle.Value.Remove();
			}
			mAccuracies.Clear();
		}

		// A removed marker's accuracy circle goes with it.
		private void Pins_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// OldItems is null for additions, so the null fallback turns those into an empty loop.
			// OfType skips any pin that is not a CMMarker.
			foreach (CMMarker lMarker in e.OldItems?.OfType<CMMarker>() ?? Enumerable.Empty<CMMarker>())
			{
				// The native circles are removed before the entries are dropped; in the other
				// order the circle handles would be lost while still drawn.
				mAccuracies.FindAll(x => x.Key == lMarker.dbID).ForEach(x => x.Value.Remove());
				mAccuracies.RemoveAll(x => x.Key == lMarker.dbID);
			}
		}

		/// <summary>
		/// Until the native map exists this does nothing; OnMapReady then draws the fences from
		/// mMap.Fences.
		/// </summary>
		private void MMap_FencesUpdated(List<Fence> Fences)
		{
			if (NativeMap != null)
			{
				LoadFences(Fences);
			}
		}

		/// <summary>
		/// A null route removes the drawn route. Otherwise the route is redrawn as a polyline, and
		/// the map is centred on the middle of the route's bounding box. The radius is 1.2 times
		/// the largest distance from that centre to a box corner. For example, latitudes 10 to 12
		/// and longitudes 20 to 24 give a centre of (11, 22) and the largest of four
		/// CMMap.GetDistance results times 1.2.
		/// </summary>
		private void MMap_RouteUpdated(List<Location> Route)
		{
			PolylineOptions rectOptions = new PolylineOptions();
			// The minimums start at the largest double and the maximums at the most negative one,
			// so the first point sets all four bounds.
			double minLat = double.MaxValue, minLon = double.MaxValue, maxLat = double.MinValue, maxLon = double.MinValue;
			double lat, lon, toSouthWest, toSouthEast, toNorthWest, toNorthEast;
            double radius=1;
			if (mMap != null)
			{
				if (Route == null)
				{
					if (mRoute != null)
					{
						mRoute.Remove();
					}
				}
				else
				{
					rectOptions.InvokeColor(0x77B11BBD);
					System.Console.Write(rectOptions.Width);
					rectOptions.InvokeWidth(20);
					System.Console.Write(rectOptions.Width);
					foreach (Location point in Route)
					{
						System.Console.WriteLine(point.Latitude.ToString() + "," + point.Longitude.ToString());
						rectOptions.Add(new LatLng(point.Latitude, point.Longitude));
						minLat = Math.Min(point.Latitude, minLat);
						maxLat = Math.Max(point.Latitude, maxLat);
						minLon = Math.Min(point.Longitude, minLon);
						maxLon = Math.Max(point.Longitude, maxLon);
					}
					lat = (minLat + maxLat) / 2;
					lon = (minLon + maxLon) / 2;
					toSouthWest = CMMap.GetDistance(lat, lon, minLat, minLon);
					toSouthEast = CMMap.GetDistance(lat, lon, minLat, maxLon);
					toNorthWest = CMMap.GetDistance(lat, lon, maxLat, minLon);
					toNorthEast = CMMap.GetDistance(lat, lon, maxLat, maxLon);
					// The 1.2 factor leaves a 20% margin around the route.
					radius = Math.Max(toSouthWest, Math.Max(toSouthEast, Math.Max(toNorthWest, toNorthEast))) * 1.2;
					if (mRoute != null)
					{
						mRoute.Remove();
					}
					// The old polyline is removed only now, so a route that fails part way still
					// leaves the previous one on the map.
					mRoute = NativeMap.AddPolyline(rectOptions);
					mMap.Radius = radius;
					mMap.Center = new Xamarin.Forms.Maps.Position(lat, lon);
				};
			}
		}

		/// <summary>
		/// Redraws the history trail from scratch. NativeMap.Clear removes every marker, circle,
		/// polygon and polyline on the native map, including fence shapes and the route. The
		/// accuracy list is then cleared to match. The History argument is only tested for null;
		/// the points drawn come from mMap.Waypoints.
		/// </summary>
		private void MMap_HistoryUpdated(Data[] History)
		{
			PolylineOptions rectOptions = new PolylineOptions();
			double minLat = double.MaxValue, minLon = double.MaxValue, maxLat = double.MinValue, maxLon = double.MinValue, lat, lon, toSouthWest, toSouthEast, toNorthWest, toNorthEast;
			double radius = 1;
			MarkerOptions mOptions;
			int index = 0;

			try
			{
				NativeMap.Clear();
				if (mMap != null)
				{
					// Clear has already taken the circles off the map, but the list is emptied so
					// DrawAccuracy's later keys do not mix with stale entries.
					foreach (KeyValuePair<int, Circle> circle in mAccuracies)
					{
						circle.Value.Remove();
					}
					mAccuracies.Clear();

					if (History != null)
					{
							rectOptions.InvokeColor(0x77B11BBD);
						System.Console.Write(rectOptions.Width);
						rectOptions.InvokeWidth(20);
						System.Console.Write(rectOptions.Width);
						foreach (Data waypoint in mMap.Waypoints)
						{
							// In start/stop-only mode only the Stop and Start markers are drawn.
							// Every waypoint still goes into the trail polyline, the bounds and
							// the accuracy circles.
							if (!mStartStopOnly || waypoint.msgtype == MessageType.Stop || waypoint.msgtype == MessageType.Start)
							{
								mOptions = new MarkerOptions();
								mOptions.SetPosition(new LatLng(waypoint.Lat, waypoint.Lon));
								mOptions.SetTitle(waypoint.Location);
								// The snippet reads message type, then PositionAt, then SpeedStr,
								// separated by " - ".
								mOptions.SetSnippet(waypoint.msgtype.ToString() + " - " + waypoint.PositionAt + " - " + waypoint.SpeedStr);
								switch (waypoint.msgtype)
								{
									case MessageType.Start:
										mOptions.SetIcon(StartSource);
										// Anchoring at 0.5, 0.5 centres each icon on its
										// coordinate rather than on the icon's bottom edge.
										mOptions.Anchor(0.5f, 0.5f);
										break;
									case MessageType.Stop:
										mOptions.SetIcon(StopSource);
										mOptions.Anchor(0.5f, 0.5f);
										break;
									case MessageType.Position:
										// Position markers get a heading arrow chosen from 16
										// cached sectors by HeadingSource.
										mOptions.SetIcon(HeadingSource(waypoint));
										mOptions.Anchor(0.5f, 0.5f);
										break;
									default:
										mOptions.SetIcon(UpdateSource);
										mOptions.Anchor(0.5f, 0.5f);
										break;
								}
								NativeMap.AddMarker(mOptions);
								
							}
							// Every waypoint, drawn as a marker or not, extends the trail and the
							// bounds and gets an accuracy circle.
							rectOptions.Add(new LatLng(waypoint.Lat, waypoint.Lon));
							minLat = Math.Min(waypoint.Lat, minLat);
							maxLat = Math.Max(waypoint.Lat, maxLat);
							minLon = Math.Min(waypoint.Lon, minLon);
							maxLon = Math.Max(waypoint.Lon, maxLon);
							// The waypoint's position in the loop becomes the accuracy circle's
							// key.
							DrawAccuracy(waypoint, index);
							index++;
						}
						lat = (minLat + maxLat) / 2;
						lon = (minLon + maxLon) / 2;
						toSouthWest = CMMap.GetDistance(lat, lon, minLat, minLon);
						toSouthEast = CMMap.GetDistance(lat, lon, minLat, maxLon);
						toNorthWest = CMMap.GetDistance(lat, lon, maxLat, minLon);
						toNorthEast = CMMap.GetDistance(lat, lon, maxLat, maxLon);
						// Uses the same framing as MMap_RouteUpdated: the box centre, with 1.2
						// times the farthest corner distance.
						radius = Math.Max(toSouthWest, Math.Max(toSouthEast, Math.Max(toNorthWest, toNorthEast))) * 1.2;
						// The trail polyline handle is not kept; the next Clear removes it.
						NativeMap.AddPolyline(rectOptions);
						mMap.Radius = radius;
						mMap.Center = new Xamarin.Forms.Maps.Position(lat, lon);
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Turns the native traffic layer on or off. The start/stop setting is stored only when the
		/// native map exists and takes effect on the next history redraw.
		/// </summary>
		private void MMap_MapFeaturesUpdated(bool ShowTraffic, bool StartStopOnly)
		{
			if (NativeMap != null)
			{
				NativeMap.TrafficEnabled = ShowTraffic;
				mStartStopOnly = StartStopOnly;
			}
		}

		/// <summary>
		/// Replaces all drawn fences. Existing circles, polygons and markers are removed first.
		/// Each fence with one point and a positive Radius becomes a circle, one with no radius
		/// becomes a titled marker, and one with more than two points becomes a polygon. A
		/// two-point fence draws nothing. A null list just leaves the map without fences. Any
		/// exception stops the load silently.
		/// </summary>
		private void LoadFences(List<Fence> Fences)
		{
			CircleOptions cOptions;
			PolygonOptions pOptions;
			MarkerOptions markerOptions;
			LatLngBounds lBounds;
			LatLngBounds.Builder builder;
			LatLng lLng;

			try
			{
				if (mCircleFences != null)
				{
					foreach (Circle point in mCircleFences)
					{
						point.Remove();
					}
					mCircleFences.Clear();
				}
				if (mPolygonFences != null)
				{
					foreach (Polygon polygon in mPolygonFences)
					{
						polygon.Remove();
					}
					mPolygonFences.Clear();
				}
				if (mMarkerFences != null)
				{
					foreach (Marker marker in mMarkerFences)
					{
						marker.Remove();
					}
					mMarkerFences.Clear();
				}
				if (Fences != null)
				{
					// New lists are made on each non-null load, replacing the emptied ones.
					mCircleFences = new List<Circle>();
					mPolygonFences = new List<Polygon>();
					mMarkerFences = new List<Marker>();
					foreach (Fence fence in Fences)
					{
						if (fence.Path.Count == 1)
						{//Circle...
							// The test reads Radius while the circle itself is sized from
							// RadiusMetres.
							if (fence.Radius > 0)
							{ //Radius...
								cOptions = new CircleOptions();
								cOptions.InvokeCenter(new LatLng(fence.Path[0].Latitude, fence.Path[0].Longitude));
								cOptions.InvokeRadius(fence.RadiusMetres);
								cOptions.InvokeFillColor(0x66FF0000);
								cOptions.InvokeStrokeColor(0x66FF0000);
								cOptions.InvokeStrokeWidth(0F);
								cOptions.Clickable(true);
								mCircleFences.Add(NativeMap.AddCircle(cOptions));
								// Records where and how large the fence is, taken straight from
								// its point and RadiusMetres.
								fence.EffectiveCenter = fence.Path[0];
								fence.EffectiveRadius = fence.RadiusMetres;
							}
							else
							{ //No radius - so a POI...
								markerOptions = new MarkerOptions();
								markerOptions.SetPosition(new LatLng(fence.Path[0].Latitude, fence.Path[0].Longitude));
								markerOptions.SetTitle(fence.Name);
								mMarkerFences.Add(NativeMap.AddMarker(markerOptions));
							}
						}
						else if (fence.Path.Count > 2)
						{ //Polygon - so a fence
							pOptions = new PolygonOptions();
							pOptions.InvokeFillColor(0x66FF0000);
							pOptions.InvokeStrokeColor(0x66FF0000);
							pOptions.InvokeStrokeWidth(0F);
							pOptions.Clickable(true);
							builder = new LatLngBounds.Builder();
							foreach (Location location in fence.Path)
							{
								lLng = new LatLng(location.Latitude, location.Longitude);
								pOptions.Add(lLng);
								builder.Include(lLng);
							}
							// The bounds centre becomes the fence's EffectiveCenter. For example,
							// points (0,0), (0,2) and (2,0) give bounds from (0,0) to (2,2) and a
							// centre of (1,1).
							lBounds = builder.Build();
							mPolygonFences.Add(NativeMap.AddPolygon(pOptions));
							fence.EffectiveCenter = new Location() { Latitude = lBounds.Center.Latitude, Longitude = lBounds.Center.Longitude };
						}
					}
				}
			}
			catch (System.Exception)
			{
			};

		}

		/// <summary>
		/// The Forms MapRenderer calls this for each pin it places; the work is done in CreateIcon.
		/// </summary>
		protected override MarkerOptions CreateMarker(Pin pin)
		{
			return CreateIcon(pin);
		}

		/// <summary>
		/// Builds marker options for a CMMarker pin. The icon height is MapIconZoom × 128 pixels.
		/// The width is that height times the whole number of times the image height fits into its
		/// width, with a minimum of one. For example, a 256×128 image at zoom 0.5 gives 64 × 2 =
		/// 128 wide by 64 high, while a 100×128 image gives a count of 0, raised to 1, so 64×64. If
		/// anything fails, the error is reported and the options are returned as far as they were
		/// filled in.
		/// </summary>
		private MarkerOptions CreateIcon(Pin pin)
		{
			Bitmap bitmap;
			MarkerOptions mOptions = new MarkerOptions();
			CMMarker marker;
			int size = (int)(App.Instance.MapIconZoom * 128);

			try
			{
				// A pin that is not a CMMarker throws here and goes to the error handler.
				marker = (CMMarker)pin;
				mOptions.SetPosition(new LatLng(pin.Position.Latitude, pin.Position.Longitude));
				mOptions.SetTitle(pin.Label);
				mOptions.SetSnippet(pin.Address);
				mOptions.Anchor(0.5f, 0.5f);
				bitmap = BitmapFactory.DecodeByteArray(marker.Image, 0, marker.Image.Length);
				int count = bitmap.Width / bitmap.Height;
				if (count == 0)
				{
					count = 1;
				}
				mOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, size * count, size, true)));
				// The decoded source bitmap is recycled once the scaled copy has been made.
				bitmap.Recycle();
				// Draws or replaces the pin's accuracy circle at the pin's position.
				DrawAccuracy(marker);
				// These subscriptions let later image or position changes on the pin redraw its
				// native marker and accuracy circle; a pin drawn again is subscribed once.
				marker.MarkerUpdated -= LMarker_MarkerUpdated;
				marker.MarkerUpdated += LMarker_MarkerUpdated;
				marker.PositionChanged -= LMarker_PositionChanged;
				marker.PositionChanged += LMarker_PositionChanged;
			}
			catch (System.Exception ex)
			{
				App.Api.ErrorHandler(ex.Message + " occurred");
			};
			return mOptions;
		}

		/// <summary>
		/// Responds to a pin's position change. It looks up the pin's native marker through the
		/// base renderer. If that marker's info window is open, the window is refreshed with the
		/// new Address. The accuracy circle is then redrawn at the new position.
		/// </summary>
		private void LMarker_PositionChanged(CMMarker Marker)
		{
			try
			{ //Apparently we can be updating a marker before the map has loaded and the native map has been created...
				Marker marker;
				marker = GetMarkerForPin(Marker);
				// Calling ShowInfoWindow again is what makes the open window show the changed
				// snippet.
				if (marker.IsInfoWindowShown)
				{
					marker.Snippet = Marker.Address;
					marker.ShowInfoWindow();
				}
				DrawAccuracy(Marker);
			}
			catch (Exception)
			{

			} ;
		}

		/// <summary>
		/// Rebuilds the native marker's icon with the same sizing rule as CreateIcon. The image is
		/// read from Marker.Image rather than from the Image argument.
		/// </summary>
		private void LMarker_MarkerUpdated(CMMarker Marker, byte[] Image)
		{
			try
			{ //Apparently we can be updating a marker before the map has loaded and the native map has been created...
				Marker marker;
				int size;

				size = (int)(App.Instance.MapIconZoom * 128);
				marker = GetMarkerForPin(Marker);
				Bitmap bitmap = BitmapFactory.DecodeByteArray(Marker.Image, 0, Marker.Image.Length);
				int count = bitmap.Width / bitmap.Height;
				if (count == 0)
				{
					count = 1;
				}
				marker.SetIcon(BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, size * count, size, true)));
				bitmap.Recycle();
			}
			catch (Exception)
			{

			} ;
		}


		/// <summary>
		/// Replaces a pin's accuracy circle. Any existing circle with the pin's dbID is removed,
		/// and a new one is drawn only when Radius is positive. A pin with a radius of zero or less
		/// therefore ends with no circle. An AccuracyColor that Color.ParseColor cannot read throws
		/// and leaves nothing drawn.
		/// </summary>
		private void DrawAccuracy(CMMarker Marker)
		{
			CircleOptions cOptions;
			Circle existingCircle = null;
			int colour;

			try
			{
				// Find returns a default pair when nothing matches, and its Value is null, so the
				// null test below detects that no circle exists yet.
				existingCircle = mAccuracies.Find(x => x.Key == Marker.dbID).Value;
				if (existingCircle != null)
				{ //Then we're editing an exisiting signpath...
					existingCircle.Remove();
					mAccuracies.RemoveAll(x => x.Key == Marker.dbID);
				}
				if (Marker.Radius > 0)
				{
					cOptions = new CircleOptions();
					cOptions.InvokeCenter(new LatLng(Marker.Position.Latitude, Marker.Position.Longitude));
					cOptions.InvokeRadius(Marker.Radius);
					// Fill and stroke share one colour, parsed from the pin's colour string.
					colour = Android.Graphics.Color.ParseColor(Marker.AccuracyColor).ToArgb();
					cOptions.InvokeFillColor(colour);
					cOptions.InvokeStrokeColor(colour);
					cOptions.InvokeStrokeWidth(0F);
					existingCircle = NativeMap.AddCircle(cOptions);
					mAccuracies.Add(new KeyValuePair<int, Circle>(Marker.dbID, existingCircle));
				}
			}
			catch (Exception)
			{

			} ;
		}

		/// <summary>
		/// Adds a history waypoint's accuracy circle under the given index. Nothing is removed
		/// first, because MMap_HistoryUpdated empties mAccuracies before its loop. A waypoint with
		/// Accuracy of zero or less gets no circle.
		/// </summary>
		private void DrawAccuracy(Data Waypoint, int ID)
		{
			CircleOptions cOptions;
			Circle existingCircle = null;
			int colour;

			try
			{
				if (Waypoint.Accuracy > 0)
				{
					cOptions = new CircleOptions();
					cOptions.InvokeCenter(new LatLng(Waypoint.Lat, Waypoint.Lon));
					cOptions.InvokeRadius(Waypoint.Accuracy);
					colour = Android.Graphics.Color.ParseColor(Waypoint.AccuracyColor).ToArgb();
					cOptions.InvokeFillColor(colour);
					cOptions.InvokeStrokeColor(colour);
					cOptions.InvokeStrokeWidth(0F);
					existingCircle = NativeMap.AddCircle(cOptions);
					mAccuracies.Add(new KeyValuePair<int, Circle>(ID, existingCircle));
				}
			}
			catch (Exception)
			{

			} ;
		}

		/// <summary>
		/// These icon descriptors are static, so all renderer instances share them once they are
		/// built.
		/// </summary>
		private static Android.Gms.Maps.Model.BitmapDescriptor sDragHandle = null;
		private static Android.Gms.Maps.Model.BitmapDescriptor sStartSource = null;
		private static Android.Gms.Maps.Model.BitmapDescriptor sStopSource = null;
		private static Android.Gms.Maps.Model.BitmapDescriptor sUpdateSource = null;
		private static Android.Gms.Maps.Model.BitmapDescriptor DragHandle
		{
			get
			{
				return sDragHandle;
			}
		}

		private string MapIcon
		{
			get
			{
				return "iVBORw0KGgoAAAANSUhEUgAAAgAAAAIACAYAAAD0eNT6AAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAABsSgAAbEoBQ + uM9AAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAF3DSURBVHja7d13eBXV1gZw0zshjSRA6CH0kpAQQiChhBAIJAhiQUUFUVHBBoqKBRFBQJQiigiCAqJ0QRGpUu29IiqKoIJXuXYF9rfWfJN7c5HAOcnsPXvmvDzP718yZ2bPXu / M7HKWEOIsAAAA8C04CQAAAAgAAAAAgAAAAHrdsGedFUgiSAxJJHVII9KMtCHtSSfSjRSQPNKBpJMWpDGpR5JJHIkiwcQP5xcAAQAA5BdyLuJ1SQbpQS4gI8g4MossJZvIO + QA + Y2cIEKiv8hh8hHZTlaSx8hEchO5hBSTbJJqhhAEBwAEAAAoV + Crm0 / kpeR68hBZQ94l / 5ZcyFX6k + wlL5E55FYzzOSYbxkQEAAQAABcV + RjzFfsV5MHyAryFvnRRQW + qn4nn5D15BFyM + nDbz / QhgAQAACc8N2dv7GfRyaQteQrFPcq + 8n81MCfPK4wxypEos0BIAAA2FHso8wBdDeQJ8ib5A8Ua2V4nMNn5tuUu8jZpDbaJgACAIDVBZ9H0Z9PZpqv74 + hCGuJ37gsIdeQtiQA7RcAAQDA02IfYE6Hu5Y8Tb5GYXWsf5sDD + 8ypztGoY0DIAAAlBV8f / O7MheJjeRnFE7XOma + wZlpzrzAWAIABADwsaJfg1xsvi7 + AYXRZ / 1lrqPA6xc0x70BgAAA7nyt38FcQOd1BYvlgHPHEDxqvh3A5wIABABwaNFPwFM + VPHtwGYyCm8HAAEAQP + iH0uGmgO / MFIfrPQhuZOk4V4DBAAAPYp + NBlMnjef2lCsQLa3yRjSAPcgIAAAqC36keZa8quxAA / Y7DVyI0nBvQkIAAByin4IOYcsM3e9Q / EB3VYn3Gnu1lgD9ywgAABUvfA3Jw9iIB84bAAhB9VCXmcC9zEgAAB4XvQjyGVkF4oJONyX5A58IgAEAIDTF / 525jzsf6NwgMscJ + tIP945Evc7IAAAGtdZZ1UnV5sjq1EowBccIveRRugDAAEAfLHwp5E5GNAHPj5wcAOPFUCfAAgA4AuFv5M5fQ / L8QL817vmehZB6CcAAQDcthb / ALIHHT3AaX1DbuZPY + g7AAEAnFz4w8k1ZB86dgCv8LbU00hd9CWAAABOKvyJ5B7M3ZfqqBmsXjWXQV5IHiC3kRvM4DXMfK18PulP + pAeJJ / kmLMu0kk26Uy6k97mSPVzyUXm3grDyXXmk + lEMpesItvJR + SwOcod18V6f5sbWmWgbwEEANC58CeRh7A8b5X8Sj4ga8kMs5gPMIt2C5Ks43diXvDG3IypsRku + pIrySTyjLlk7hFc3yrhAYPZ6GsAAQB06vzjyWSM6PfYAXPHwjnmpjLnmU / hiT7QVqJISzMgjDRXeVxt7raHHRw9w + GwLfoeQAAAu + fwjze / V6JjPvXT / CvkMXONeH6Kj0XbOe1 + D23NzxZTzZD0HdpRhVMIl / NbIbQdQAAA1U9xY8lP6Ij / 56l + Bbnb / N6einXgLR1T0t38HPKEOWUOYw7 + u8LgYv70grYCCAAge1T / aHzLNTrdd8jDZBCph / ahvC1Gk57mG6gt5tsWX26Tx8xwVB / tAxAAwMrONsh8hf2tD7 / K32zObOCiE412oV0bDSSZ5myFZeZyu766EyHvp5GEdgEIAFDVjpWnhX3sg1OveIrbrWZRweYtzmy7DcxpjMt88HPVz + YA0xC0BUAAAG87z6ZkvY99w59rTrnDE7473xDwMtQTyJs + tBT15zwmBW0AEADAk46S53JPN5 + C3f6qdLM5pqElrr1PrlnBsw2e9pEFq7aSNrj2gAAAFT0hXePyzpC / 5S81R + lH4bpXzQ + v9AsjKaQVySKdSDfSi / Qj55KLyVByNbmB3ELuILeSG8k1ZBgZTM4jZ5PepIB0Ju1JG1KPREpq + wHm4kUPmG + C3Dx4ldeeqIH2CwgAUNYB9jBXn3Njp / e7OT2Pl7aNwPU + bUEPJWmkBxlERpBxZBZ5mmwkb5GvyW9E2OBPcpC8S7aQZ8kj5F5yvRk4OIC0qExgoH9 + 5qeCmS4e9MrLSN9EgtHuAQHAdwt / ffKcCzu4P83fdSGe9P + nwAeRBuZT + hAyniwiO82iesKmoi7TYfIqeYZMIleSnmbQCfXgzUBXc1S9G6e + 7iVFuDcAAcC3Cn + AuajKry57vcmDFi / x9a1UzSf5DHIpmUY2kf3kmAsLfFWcMIPPdvKwGQ5ySFQFn8h4Cuh88m + XBYFFJAF9IyAAuL / 4tzJ3kHNL57Wf3EFq + 2ix52 / wxeY3dX5N / yEKvSXBYB9ZSe4m / Ukq8TfvoQhyGdntovuI33BciD4SEADcWfh5nfV7zdHvbhjBv9x8IvP3oWKfQErJZLKN / IhirdQvZA + ZSc4ndcwdGh900eBZfotWF30mIAC4p / jzXu + fuKBz + tSctpfoA8XejzQxv9XPI5 + gAGuJB0Qu + Xxj8XWd2yXc6udnTLdz + hoDv5grKmIvC0AAcPh66Y84vEP60 / xGme / ygh9CcsnNZA05guLqSD9vfbLrzp6dkncEB / k7ffXBV7BGBuAkOLP4l5BvHNz5 / EgmkpouLvr8Xflaso78iuLpLt + 83FdMubnNsVqJYb85 / HPbPVhSGAEAnFH4eaveBQ4f1He9G6fvUVGIMAfszTQHmaFQ + oDDu0vFk / dni / at45z8NoC3YG6BPhYBAPQt / tlkn0M7mDfI + W7beIcKQHNzxbuN5iI2KIo + bP3cPFHcpabw9 / dz6qJa16KvRQAA / eb1j3Xo + v3P82IrLiv67cyR + l + i6MGpvL68hxgyoIEIDQlwYhBYh + WEEQBAj + Jfj + xwWAfCgxKfcdMrRerUW5MJ5DMUOPDUpy / 2FtdfkiYiwgKdFgK + I73QByMAgH3F / wIH7nO + mrR2SdFvZi4U8zGKGVQ1CFwzKFWEhTrujcAMEor + GAEA1BX + auRJh3UUL5BMFxT9huR28h4KF1jto + eLxBXnNhQhwf5Ourff5xVG0TcjAID84s / bln7uoM5hM + nofbkeVS8WXprTtjnbcXJy5i9usYdoHbymPvA5f1Azn8r6fWfcfIn1JrEYdl6fQdG + 3ZaPZ8zj / 7tVyp1gHfnhrr5pa7Jnb5WO2ymuO6xdJa9A86hdmTYFjWGaBNBg + Ao2AR7tg6n0HcPOW0ZK5 + DSPHb0C5kX7oLvr + bTmFp6grGZ / G7pO3D / nHn5g1qumv / x83ilqnXjddBC / OUqZUc8Tma / 77 + uE0pK7uQB9LoHzD + eVVIzD4J + uRMZGTwTjDtOD8p4 + h + JPt3QcDmGenc / dAhTvLUJ3Kjd / 9UZp69OWlc5sBmOdlHFSRnxmDI + + aC1pg6 / uFH + / wt + i8cbr8Xk5VlAR6N96rp2ZbDKYcj6lqeVJbJBF9zPnJPW3 / / oovLqUxD38wWsnCRqvyyNtXMZBxlmrNsq3nLGwWAoHM8Hm1 + Do3DHPz8CwAA8DA7 + 0lrAQwAoJgAAAAAAAD // + g9G2aAnb / N8qPu3jWgL / 6W / 4RY0UAAAAAElFTkSuQmCC";
			}
		}
		/// <summary>
		/// Decodes App.StartBase64 on first use, scales it to 80×80 and caches the result for every
		/// later start marker.
		/// </summary>
		private static Android.Gms.Maps.Model.BitmapDescriptor StartSource
		{
			get
			{
				if (sStartSource == null)
				{
					byte[] buffer = Convert.FromBase64String(App.StartBase64);
					Bitmap bitmap = BitmapFactory.DecodeByteArray(buffer, 0, buffer.Length);
					sStartSource = BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, 80, 80, true));
				}
				return sStartSource;
			}
		}

		/// <summary>
		/// Built and cached in the same way as StartSource, from App.StopBase64.
		/// </summary>
		private static Android.Gms.Maps.Model.BitmapDescriptor StopSource
		{
			get
			{
				if (sStopSource == null)
				{
					byte[] buffer = Convert.FromBase64String(App.StopBase64);
					Bitmap bitmap = BitmapFactory.DecodeByteArray(buffer, 0, buffer.Length);
					sStopSource = BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, 80, 80, true));
				}
				return sStopSource;
			}
		}
		/// <summary>
		/// Built and cached in the same way as StartSource, from App.UpdateBase64. It is used for
		/// waypoint types other than Start, Stop and Position.
		/// </summary>
		private static Android.Gms.Maps.Model.BitmapDescriptor UpdateSource
		{
			get
			{
				if (sUpdateSource == null)
				{
					byte[] buffer = Convert.FromBase64String(App.UpdateBase64);
					Bitmap bitmap = BitmapFactory.DecodeByteArray(buffer, 0, buffer.Length);
					sUpdateSource = BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, 80, 80, true));
				}
				return sUpdateSource;
			}
		}
		/// <summary>
		/// Decodes a waypoint's own HeadingBase64 image into a 40×40 marker icon.
		/// </summary>
		private static BitmapDescriptor BitmapFromHeading(Data Heading)
		{
			byte[] buffer = Convert.FromBase64String(Heading.HeadingBase64);
			Bitmap bitmap = BitmapFactory.DecodeByteArray(buffer, 0, buffer.Length);
			return BitmapDescriptorFactory.FromBitmap(Bitmap.CreateScaledBitmap(bitmap, 40, 40, true));
		}
		/// <summary>
		/// Maps a heading to one of 16 sectors, each 22.5 degrees wide and centred on 0, 22.5, 45
		/// and so on. Sector 0 covers values below 11.25 or above 348.75. Each sector's icon is
		/// built from the first waypoint that falls in it and reused for every later waypoint in
		/// that sector. For example, -30 stays -30 after %, becomes 330 after the loop, passes
		/// every test up to 326.25 and lands in sector 15.
		/// </summary>
		private static BitmapDescriptor HeadingSource(Data Heading)
		{
			// In C#, % keeps the dividend's sign, so negative headings stay negative here and the
			// next loop lifts them into range.
			double heading = Heading.Heading % 360;
			for (; heading < 0; heading += 360)
			{
			}
			for (; heading >= 360; heading -= 360)
			{
			}
			// A heading of exactly 348.75 is not above 348.75, so it falls through to sector 15;
			// exactly 11.25 goes to sector 1.
			if (heading < 11.25 || heading > 348.75)
			{
				if (sHeadingSources[0] == null)
				{
					sHeadingSources[0] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[0];
			}
			if (heading < 33.75)
			{
				if (sHeadingSources[1] == null)
				{
					sHeadingSources[1] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[1];
			}
			if (heading < 56.25)
			{
				if (sHeadingSources[2] == null)
				{
					sHeadingSources[2] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[2];
			}
			if (heading < 78.75)
			{
				if (sHeadingSources[3] == null)
				{
					sHeadingSources[3] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[3];
			}
			if (heading < 101.25)
			{
				if (sHeadingSources[4] == null)
				{
					sHeadingSources[4] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[4];
			}
			if (heading < 123.75)
			{
				if (sHeadingSources[5] == null)
				{
					sHeadingSources[5] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[5];
			}
			if (heading < 146.25)
			{
				if (sHeadingSources[6] == null)
				{
					sHeadingSources[6] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[6];
			}
			if (heading < 168.75)
			{
				if (sHeadingSources[7] == null)
				{
					sHeadingSources[7] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[7];
			}
			if (heading < 191.25)
			{
				if (sHeadingSources[8] == null)
				{
					sHeadingSources[8] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[8];
			}
			if (heading < 213.75)
			{
				if (sHeadingSources[9] == null)
				{
					sHeadingSources[9] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[9];
			}
			if (heading < 236.25)
			{
				if (sHeadingSources[10] == null)
				{
					sHeadingSources[10] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[10];
			}
			if (heading < 258.75)
			{
				if (sHeadingSources[11] == null)
				{
					sHeadingSources[11] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[11];
			}
			if (heading < 281.25)
			{
				if (sHeadingSources[12] == null)
				{
					sHeadingSources[12] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[12];
			}
			if (heading < 303.75)
			{
				if (sHeadingSources[13] == null)
				{
					sHeadingSources[13] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[13];
			}
			if (heading < 326.25)
			{
				if (sHeadingSources[14] == null)
				{
					sHeadingSources[14] = BitmapFromHeading(Heading);
				}
				return sHeadingSources[14];
			}
			else if(sHeadingSources[15] == null)
			{
				sHeadingSources[15] = BitmapFromHeading(Heading);
			};
			return sHeadingSources[15];
		}
		/// <summary>
		/// One slot per heading sector, indexed as in HeadingSource. Slots are filled lazily and
		/// never reset.
		/// </summary>
		private static BitmapDescriptor[] sHeadingSources = new BitmapDescriptor[16]; 
	}
}

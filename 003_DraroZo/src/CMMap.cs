/*
 * Map control that keeps display state (traffic, start/stop filter, waypoint history, route,
 * fences) and raises an event whenever a setter changes it, so subscribers can redraw. Fence
 * editing and device selection methods store nothing; they only pass their arguments on to the
 * matching events. Camera moves go through MoveToRegion from SetCenter, MoveToFit and the Route
 * setter. Distances come from the static GetDistance, in kilometres.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace DraroZo
{
    public delegate void MapFeaturesHandler(bool IsTrafficVisible, bool IsStartStopOnly);

    public class CMMap : Xamarin.Forms.Maps.Map
    {
        bool mIsTrafficVisible;
        bool mIsFollowingMe;
        bool mIsStartStopOnly;
        /// <summary>
        /// Backs Waypoints and is also re-sent through HistoryUpdated when the start/stop filter
        /// changes.
        /// </summary>
        Data[] mHistory;
        List<Location> mRoute;
        List<Fence> mFences;

        public event MapFeaturesHandler MapFeaturesUpdated;
        public event HistoryUpdatedHandler HistoryUpdated;
        public event RouteUpdatedHandler RouteUpdated;
        public event FencesUpdatedHandler FencesUpdated;
        public event DeviceSelectedHandler DeviceSelected;
        public event EventHandler MapCleared;
        public event FenceRadiusChangedHandler FenceRadiusChanged;
        public event EditingFenceHandler EditingFence;
        public event EditingFenceHandler ShapeChanged;
        public event FenceSelectedHandler FenceSelected;

        public List<CMMarker> Markers { get; set; }
        public bool IsReplayMap { get; set; }
        public bool IsFenceMap { get; set; }

        /// <summary>
        /// Only stores the flag and raises no event, unlike the other feature toggles.
        /// </summary>
        public bool IsFollowingMe
        {
            get
            {
                return mIsFollowingMe;
            }
            set
            {
                if (mIsFollowingMe != value)
                {
                    mIsFollowingMe = value;
                }
            }
        }

        /// <summary>
        /// Only pins are removed; history, route and fences stay, and MapCleared is raised with
        /// null event arguments.
        /// </summary>
        public void Clear()
        {
            Pins.Clear();
            if (MapCleared != null)
            {
                MapCleared(this, null);
            }
        }

        public static bool RealTimeFenceRedraw
        {
            get
            {
                return true;
            }
        }

        public void SelectFence(Fence Fence)
        {
            if (FenceSelected != null)
            {
                FenceSelected(Fence);
            }
        }

        public void SelectDevice(string Name)
        {
            try
            {
                // When no device has this name, First throws and the empty catch ignores it, so
                // DeviceSelected is not raised.
                CMDevice device = App.Api.Devices.First(x => x.Name == Name);
                if (device != null)
                {
                    if (DeviceSelected != null)
                    {
                        DeviceSelected(device);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public bool IsTrafficVisible
        {
            get
            {
                return mIsTrafficVisible;
            }
            // Raises MapFeaturesUpdated only on a real change, passing both feature flags so a
            // handler gets the full state in one call.
            set
            {
                if (mIsTrafficVisible != value)
                {
                    mIsTrafficVisible = value;
                    if (MapFeaturesUpdated != null)
                    {
                        MapFeaturesUpdated(mIsTrafficVisible, mIsStartStopOnly);
                    }
                }
            }
        }

        public bool IsStartStopOnly
        {
            get
            {
                return mIsStartStopOnly;
            }
            // Besides the feature event, the current history is re-sent, because switching the
            // filter changes which waypoints subscribers draw even though the data itself is
            // unchanged.
            set
            {
                if (mIsStartStopOnly != value)
                {
                    mIsStartStopOnly = value;
                    if (MapFeaturesUpdated != null)
                    {
                        MapFeaturesUpdated(mIsTrafficVisible, mIsStartStopOnly);
                    }
                    if (HistoryUpdated != null)
                    {
                        HistoryUpdated(mHistory);
                    }
                }
            }
        }

        public void SetCenter(Position Location)
        {
            // Always uses a fixed one-mile radius, whatever the zoom was before.
            MoveToRegion(MapSpan.FromCenterAndRadius(Location, Distance.FromMiles(1)));
        }

        /// <summary>
        /// Frames every pin on the map (pins at exactly 0,0 are left out, as SelectAll does).
        /// </summary>
        public void FollowAll()
        {
            // A pin is dropped if either its latitude or its longitude is exactly zero, not only
            // when both are.
            MoveToFit(Pins.Select(x => x.Position).Where(x => x.Latitude != 0.0 && x.Longitude != 0.0).ToList());
        }

        /// <summary>
        /// Frames the selected device together with the phone's own position.
        /// </summary>
        public void FollowOut()
        {
            // With neither the device nor the phone known, the list stays empty and MoveToFit
            // leaves the view alone; with only one, the view centres on it at the one-mile
            // minimum.
            List<Position> lPositions = new List<Position>();
            if (App.Api.SelectedDevice != null)
            {
                lPositions.Add(new Position(App.Api.SelectedDevice.Lat, App.Api.SelectedDevice.Lon));
            }
            if (App.Instance.CurrentLocation != null)
            {
                lPositions.Add(new Position(App.Instance.CurrentLocation.Latitude, App.Instance.CurrentLocation.Longitude));
            }
            MoveToFit(lPositions);
        }

        /// <summary>
        /// Centres on the middle of the positions' bounding box, with the farthest corner padded
        /// by 20% and at least a one-mile radius. Nothing moves when there are no positions.
        /// </summary>
        private void MoveToFit(List<Position> Positions)
        {
            if (Positions.Count == 0)
            {
                return;
            }
            double lMinLat = Positions.Min(x => x.Latitude);
            double lMaxLat = Positions.Max(x => x.Latitude);
            double lMinLon = Positions.Min(x => x.Longitude);
            double lMaxLon = Positions.Max(x => x.Longitude);
            Position lCenter = new Position((lMinLat + lMaxLat) / 2, (lMinLon + lMaxLon) / 2);
            // Example: latitudes 10 to 10.02 and longitudes 20 to 20.02 give centre (10.01,
            // 20.01); each corner is about 1.56 km away, times 1.2 is about 1.88 km, which beats
            // the 1.61 km mile minimum.
            double lRadius = Math.Max(GetDistance(lCenter.Latitude, lCenter.Longitude, lMinLat, lMinLon), GetDistance(lCenter.Latitude, lCenter.Longitude, lMaxLat, lMaxLon)) * 1.2;
            MoveToRegion(MapSpan.FromCenterAndRadius(lCenter, Distance.FromKilometers(Math.Max(lRadius, Distance.FromMiles(1).Kilometers))));
        }

        public Data[] Waypoints
        {
            get
            {
                return mHistory;
            }
            // The comparison is by reference, so assigning the same array again raises no
            // HistoryUpdated.
            set
            {
                if (mHistory != value)
                {
                    mHistory = value;
                    if (HistoryUpdated != null)
                    {
                        HistoryUpdated(mHistory);
                    }
                }
            }
        }

        public List<Location> Route
        {
            get
            {
                return mRoute;
            }
            // Unlike Waypoints, RouteUpdated is raised on every assignment, including null or the
            // same list.
            set
            {
                mRoute = value;
                if (RouteUpdated != null)
                {
                    RouteUpdated(mRoute);
                }
                if ((mRoute != null) && (mRoute.Count > 0))
                {
                    // Moves to the Center and Radius properties, with Radius read as kilometres;
                    // these are not derived from the route here, so they must already hold the
                    // wanted values.
                    MoveToRegion(MapSpan.FromCenterAndRadius(Center, Distance.FromKilometers(Radius)));
                }
            }
        }

        public List<Fence> Fences
        {
            get
            {
                return mFences;
            }
            set
            {
                mFences = value;
                if (FencesUpdated != null)
                {
                    FencesUpdated(mFences);
                }
            }
        }

        /// <summary>
        /// Multiplies an angle in radians by this to get kilometres in GetDistance.
        /// </summary>
        const double EarthRadiusKm = 6378D;
        const double DegToRadian = Math.PI / 180;

        public Position Center { get; set; }


        public double Radius { get; set; }

        public void EditFence(Fence Fence, bool IsEditing)
        {
            if (EditingFence != null)
            {
                EditingFence(Fence, IsEditing);
            }
        }

        /// <summary>
        /// Does nothing when no fence list has been assigned; otherwise the list is changed in
        /// place and the same instance is passed to FencesUpdated.
        /// </summary>
        public void AddFence(Fence Fence)
        {
            if (mFences != null)
            {
                mFences.Add(Fence);
                if (FencesUpdated != null)
                {
                    FencesUpdated(mFences);
                }
            }
        }

        public void RemoveFence(Fence Fence)
        {
            if (mFences != null)
            {
                mFences.Remove(Fence);
                if (FencesUpdated != null)
                {
                    FencesUpdated(mFences);
                }
            }
        }

        public void SetFenceRadius(Fence Fence, double Radius)
        {
            if (FenceRadiusChanged != null)
            {
                FenceRadiusChanged(Fence, Radius);
            }
        }

        /// <summary>
        /// Reuses the editing delegate type, so the boolean here means circle rather than editing.
        /// </summary>
        public void SetFenceType(Fence Fence, bool IsCircle)
        {
            if (ShapeChanged != null)
            {
                ShapeChanged(Fence, IsCircle);
            }
        }

        /// <summary>
        /// Flat-earth approximation: the longitude gap is scaled by the cosine of the first
        /// latitude and combined with the latitude gap by Pythagoras; result in kilometres, good
        /// for short spans.
        /// </summary>
        public static double GetDistance(double Lat1, double Long1, double Lat2, double Long2)
        {
            double rLat1 = Lat1 * DegToRadian;
            double rLat2 = Lat2 * DegToRadian;
            double dx = LongitudeDifference(Long2, Long1) * DegToRadian * Math.Cos(rLat1);
            double dy = rLat2 - rLat1;
            return Math.Sqrt(dx * dx + dy * dy) * EarthRadiusKm;
        }

        private static double LongitudeDifference(double degrees1, double degrees2)
        {
            // Folds the gap to 0..180 so crossing the antimeridian stays short: 179 and -179 give
            // 358, folded to 2.
            double difference = Math.Abs(degrees1 - degrees2) % 360;
            if (difference > 180)
            {
                difference = 360 - difference;
            }
            return difference;
        }
    }
}

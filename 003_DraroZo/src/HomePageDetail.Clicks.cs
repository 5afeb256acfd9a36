/*
 * Handles the page's follow, logout, refresh and show-all actions. ClickFollow cycles
 * mCache.Follow, re-centres the map for the new mode, redraws the follow icon and saves mCache.
 * Logout unhooks the device list and picker handlers before swapping in a new MainPage. SelectAll
 * clears the selected device, puts a marker on the map for each listed device and subscribes to
 * its events, then fits the map to their bounding box. Each action reports exceptions through
 * App.Api.ErrorHandler with its own message suffix.
 */
using DraroZo;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    public partial class HomePageDetail : ContentPage
    {
        /// <summary>
        /// Modes cycle FollowMe to FollowOff to FollowOn, and FollowOn goes back to FollowMe only
        /// when location access is allowed.
        /// </summary>
        async void ClickFollow(object sender, EventArgs e)
        {
            CMDevice Device = App.Api.SelectedDevice;
            try
            {
                switch (mCache.Follow)
                {
                    case FollowEnum.FollowMe:
                        mCache.Follow = FollowEnum.FollowOff;
                        break;
                    case FollowEnum.FollowOff:
                        mCache.Follow = FollowEnum.FollowOn;
                        // With no selected device the mode still becomes FollowOn, but the map is
                        // not moved.
                        if (Device != null)
                        {
                            Position pos = new Position(Device.Lat, Device.Lon);
                            MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(pos, Distance.FromMiles(1)));
                        }
                        break;
                    case FollowEnum.FollowOn:
                        if (ApiAccess.LocationAllowed)
                        {
                            mCache.Follow = FollowEnum.FollowMe;
                            // A visible region of exactly 90 latitude degrees gets a fixed
                            // one-mile radius; any other region keeps its current radius, so the
                            // zoom level is preserved.
                            if (MainMap.VisibleRegion.LatitudeDegrees == 90.0)
                            {
                                MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(App.Instance.CurrentLocation.Latitude, App.Instance.CurrentLocation.Longitude), Distance.FromMiles(1)));
                            }
                            else
                            {
                                MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(App.Instance.CurrentLocation.Latitude, App.Instance.CurrentLocation.Longitude), MainMap.VisibleRegion.Radius));
                            }
                        }
                        else
                        {
                            // Without location permission FollowMe is skipped, so FollowOn falls
                            // straight back to FollowOff.
                            mCache.Follow = FollowEnum.FollowOff;
                        }
                        break;
                }
                // The factory lambda builds a new MemoryStream each time the image source is read.
                // Saving comes after the icon update, so the stored mode matches the icon.
                imgFollow.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.FollowBase64(mCache.Follow))));
                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting to change follow mode", LogItemTypeEnum.General);
            }
        }

        async void Logout(object sender, EventArgs e)
        {
            try
            {
                // UI teardown only happens when Logout reports success; on false the page stays as
                // it is.
                if (App.Api.Logout())
                {
                    // Handlers are detached before the item sources are cleared, so clearing them
                    // cannot run the selection handlers.
                    lvwDevices.ItemSelected -= lvwDevices_ItemSelected;
                    lvwDevices.Items = null;
                    cmbDevices.SelectedIndexChanged -= cmbDevices_SelectedIndexChanged;
                    cmbDevices.ItemsSource = null;
                    Application.Current.MainPage = new MainPage(true);
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred during logout", LogItemTypeEnum.General);
            }
        }

        async void ClickRefresh(object sender, EventArgs e)
        {
            try
            {
                // Only requests the device list; this method changes nothing on screen itself.
                await App.Api.GetDevices();
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred during refresh", LogItemTypeEnum.General);
            }
        }

        public async void SelectAll()
        {
            // The extremes are sentinels that the first usable position replaces. If no device
            // qualifies, they remain, and CenterLat and CenterLon both come out as 0 because
            // double.MinValue is the negation of double.MaxValue.
            double MinLat = double.MaxValue;
            double MinLon = double.MaxValue;
            double MaxLat = Double.MinValue;
            double MaxLon = Double.MinValue;
            double lRadius = 1.0;
            // Show-all mode stretches the map over four grid rows and hides the device grid and
            // per-device controls.
            Grid.SetRowSpan(MainMap, 4);
            Grid.SetRowSpan(MapStack, 4);
            DeviceGrid.IsVisible = false;
            MapGrid.IsVisible = true;
            try
            {
                imgRoute.IsVisible = false;
                MapDevStatusIcons.IsVisible = false;
                imgFollow.IsVisible = false;
                imgArm.IsVisible = false;
                mDrawerOpen = false;
                cmbDevice.IsVisible = true;
                ListGrid.IsVisible = false;
                CMDevice device = App.Api.SelectedDevice;
                if (device != null)
                {
                    // The old selection is unsubscribed first, so a device that is also in the
                    // dropdown does not get each handler attached twice by the loop below.
                    device.PositionChanged -= Device_PositionChanged;
                    device.IconChanged -= Device_IconChanged;
                }
                ClearMap();
                App.Api.SelectedDevice = null;
                cmbDevice.SetDropdownIndex(0);
                foreach (object vDevice in cmbDevice.Dropdown.ItemsSource)
                {
                    CMDevice Dev = (CMDevice)vDevice;
                    // Entries with dbID of zero or less get no marker and no subscriptions.
                    if (Dev.dbID > 0)
                    {
                        Dev.PositionChanged += Device_PositionChanged;
                        Dev.IconChanged += Device_IconChanged;
                        var position = new Position(Dev.Lat, Dev.Lon);
                        CMMarker vMarker = new CMMarker
                        {
                            Type = PinType.Place,
                            Position = position,
                            Label = Dev.Name,
                            Address = Dev.Address,
                            Id = Dev.UID,
                            dbID = Dev.dbID,
                            Image = Dev.MapImage,
                            Radius = Dev.PositionAccuracy,
                            PositionType = Dev.PositionType
                        };
                        MainMap.Pins.Add(vMarker);
                        // A device at 0 on either axis still gets a pin but is left out of the
                        // bounds.
                        if (position.Latitude != 0.0 && position.Longitude != 0.0)
                        {
                            MinLat = Math.Min(position.Latitude, MinLat);
                            MaxLat = Math.Max(position.Latitude, MaxLat);
                            MinLon = Math.Min(position.Longitude, MinLon);
                            MaxLon = Math.Max(position.Longitude, MaxLon);
                        }
                    }
                }
                // Example: devices at (10,20) and (12,24) give a centre of (11,22). The radius is
                // the largest of the four corner distances, times 1.2.
                double CenterLat = (MinLat + MaxLat) / 2;
                double CenterLon = (MinLon + MaxLon) / 2;
                double d1 = CMMap.GetDistance(CenterLat, CenterLon, MinLat, MinLon);
                double d2 = CMMap.GetDistance(CenterLat, CenterLon, MinLat, MaxLon);
                double d3 = CMMap.GetDistance(CenterLat, CenterLon, MaxLat, MinLon);
                double d4 = CMMap.GetDistance(CenterLat, CenterLon, MaxLat, MaxLon);
                lRadius = Math.Max(d1, Math.Max(d2, Math.Max(d3, d4))) * 1.2;
                // lRadius is later passed to Distance.FromKilometers, so it is treated as
                // kilometres.
                MainMap.Radius = lRadius;
                MainMap.Center = new Position(CenterLat, CenterLon);
                // Only on the first load does the code wait FmapTimeout before MoveToRegion;
                // Radius and Center are already set before that wait.
                if (FirstMapLoad)
                    {
                    FirstMapLoad = false;
                    await Task.Delay(FmapTimeout);
                }
                MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(CenterLat, CenterLon), Distance.FromKilometers(lRadius)));
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the delay, end up here, and the map keeps
                // whatever state it had reached.
                App.Api.ErrorHandler(ex.Message + " occurred while selecting all", LogItemTypeEnum.General);
            }
        }
    }
}

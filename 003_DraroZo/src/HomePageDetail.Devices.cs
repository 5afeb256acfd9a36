/*
 * Drives the device part of the home page: a searchable device list, a dropdown, and a map that
 * shows the chosen device's pin. Typing in the search box or changing the group picker refilters
 * the list from App.Api.Devices. Choosing from the dropdown calls SelectDevice, which clears the
 * map, moves the position and icon handlers from the previous App.Api.SelectedDevice to the new
 * device, adds its marker and centers the map. Device_PositionChanged and Device_IconChanged then
 * keep that marker current. FleetList and Back_Tapped switch between the list view and the map
 * view, and the map center is saved on the way back.
 */
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraroZo
{
    public partial class HomePageDetail : ContentPage
    {
        private async void Camera_Tapped(object sender, EventArgs e)
        {
            try
            {
                // An empty or null URL means the stream is unavailable, so the user is told and no
                // page opens. Any other value is shown in a modal CameraWebPage.
                string lUrl = await App.Api.StreamUrl();
                if (string.IsNullOrEmpty(lUrl))
                {
                    App.Api.ErrorHandler("Unable to contact the server at the moment. Please try again later.", LogItemTypeEnum.General);
                    return;
                }
                await Application.Current.MainPage.Navigation.PushModalAsync(new CameraWebPage(lUrl));
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while opening Camera", LogItemTypeEnum.General);
            }
        }

        private void ClearFilter_Tapped(object sender, EventArgs e)
        {
            try
            {
                // Clearing the text also raises txtSearch_TextChanged, so the list may be filtered
                // twice; the result is the same both times.
                txtSearch.Text = "";
                FilterDevices();
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while opening Camera", LogItemTypeEnum.General);
            }
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            FilterDevices();
        }

        private void CmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterDevices();
        }

        private void FilterDevices()
        {
            try
            {
                string lSearch;
                ObservableCollection<CMDevice> oColl = new ObservableCollection<CMDevice>();
                lSearch = txtSearch.Text;
                // With no search text, the unfiltered list is shown and the filter icon replaces
                // the clear icon. BuildFilter with its default argument returns App.Api.Devices
                // itself, not a copy.
                if (string.IsNullOrEmpty(lSearch))
                {
                    imgClearFilter.IsVisible = false;
                    imgFilter.IsVisible = true;
                    oColl = BuildFilter(App.Api.Devices);
                }
                else
                {
                    imgClearFilter.IsVisible = true;
                    imgFilter.IsVisible = false;
                    // The match is a case-insensitive substring test on Name or UID, and a null
                    // field simply fails to match. For example, "Van" becomes "van" and matches a
                    // Name of "Blue Van 2" or a UID of "VAN-07".
                    lSearch = lSearch.ToLower();
                    foreach (CMDevice lDevice in App.Api.Devices)
                    {
                        if ((lDevice.Name != null && lDevice.Name.ToLower().Contains(lSearch)) || (lDevice.UID != null && lDevice.UID.ToLower().Contains(lSearch)))
                        {
                            oColl.Add(lDevice);
                        }
                    }
                }
                // Items is set to null first, so the following assignment always changes the
                // value, even when oColl is the same instance that is already shown.
                lvwDevices.Items = null;
                lvwDevices.Items = oColl;
            }
            catch (Exception)
            { }
        }

        private ObservableCollection<CMDevice> BuildFilter(ObservableCollection<CMDevice> Devices, bool AllDevices = false)
        {
            ObservableCollection<CMDevice> oColl = new ObservableCollection<CMDevice>();
            // When AllDevices is true, a new collection is built with an "All" entry at the head.
            // Its dbID of -1 is the value cmbDevices_SelectedIndexChanged checks for to call
            // SelectAll.
            if (AllDevices)
            {

                oColl.Add(new CMDevice { dbID = -1, Name = "All" });
                foreach (CMDevice device in Devices)
                {
                    oColl.Add(device);
                }
            }
            else
            {
                oColl = Devices;

            }
            return oColl;
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            // VisibleRegion can be null before the map has rendered, so the map's Center is used
            // instead.
            if (MainMap.VisibleRegion != null)
            {
                App.Api.MapPosition = new Coordinates { Latitude = MainMap.VisibleRegion.Center.Latitude, Longitude = MainMap.VisibleRegion.Center.Longitude };
            }
            else
            {
                App.Api.MapPosition = new Coordinates { Latitude = MainMap.Center.Latitude, Longitude = MainMap.Center.Longitude };
            }
            FleetList(true);
        }

        public void FleetList(bool ShowFleet)
        {
            // Both modes clear the list selection, so tapping the same device again still raises
            // ItemSelected.
            if (ShowFleet)
            {
                lvwDevices.SelectedItem = null;
                MapGrid.IsVisible = false;
                DeviceGrid.IsVisible = true;
                cmbDevice.IsVisible = false;
                ListGrid.IsVisible = true;
            }
            else
            {
                lvwDevices.SelectedItem = null;
                MapGrid.IsVisible = true;
                DeviceGrid.IsVisible = false;
                cmbDevice.IsVisible = true;
                ListGrid.IsVisible = false;
            }
        }

        private void MapPin_Clicked(object sender, EventArgs e)
        { }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // The flyout is collapsed each time the page appears, and its toggle image rotates
            // back to 0 degrees over 100 ms.
            FlyoutStack.ScaleY = 0;
            imgFlyout.RotateTo(0, 100);
        }

        private async void SelectDevice(CMDevice Device, bool PanMap)
        {
            CMDevice lCurrDevice = null;
            Grid.SetRowSpan(MainMap, 1);
            Grid.SetRowSpan(MapStack, 1);
            DeviceGrid.IsVisible = false;
            MapGrid.IsVisible = true;
            try
            {
                NavigationPage.SetHasNavigationBar(this, false);
                if (cmbDevice.SelectedDevice != Device)
                {
                    cmbDevice.SelectedDevice = Device;
                }

                // The route button is shown only when location access is allowed.
                if (ApiAccess.LocationAllowed)
                {
                    imgRoute.IsVisible = true;
                }
                else
                {
                    imgRoute.IsVisible = false;
                }
                                
                imgStreet.IsVisible = true;
                imgFollow.IsVisible = true;
                ClearMap();
                MapDevStatusIcons.IsVisible = true;
                // The handlers are removed from the previously selected device before
                // App.Api.SelectedDevice is replaced further down. Without this, moves of the old
                // device would still update pins, and reselecting a device would attach its
                // handlers twice. If Device is null, the map is cleared and the old handlers are
                // removed, but SelectedDevice keeps its old value.
                lCurrDevice = App.Api.SelectedDevice;
                if (lCurrDevice != null)
                {
                    lCurrDevice.PositionChanged -= Device_PositionChanged;
                    lCurrDevice.IconChanged -= Device_IconChanged;
                }

                if (mCache != null && mCache.Route)
                {
                    SetRoute(false);
                }

                cmbDevice.IsVisible = true;
                ListGrid.IsVisible = false;
                if (Device != null)
                {
                    imgCamera.IsVisible = Device.isCamera;
                    lblAccuracy.IsVisible = Device.PositionAccuracy > 0;
                    SetAutoArmIcon(Device.MotionAlarmEnabled);
                    Device.PositionChanged += Device_PositionChanged;
                    Device.IconChanged += Device_IconChanged;
                    Xamarin.Forms.Maps.Position current_position = new Xamarin.Forms.Maps.Position(Device.Lat, Device.Lon);
                    CMMarker marker = new CMMarker()
                    {
                        Type = Xamarin.Forms.Maps.PinType.Place,
                        Position = current_position,
                        Label = Device.Name,
                        Address = Device.Address,
                        Id = Device.UID,
                        dbID = Device.dbID,
                        Image = Device.MapImage,
                        Radius = Device.PositionAccuracy,
                        PositionType = Device.PositionType
                    };
                    MainMap.Pins.Add(marker);
                    if (App.Api != null)
                    {
                        App.Api.SelectedDevice = Device;
                    }
                    MapGrid.BindingContext = Device;
                    // The map is centered on the device unless the follow mode is FollowMe, and
                    // nothing is centered while mCache is null. On the first load only, the method
                    // waits FmapTimeout before zooming to a 0.5-mile radius.
                    if (mCache != null && mCache.Follow != FollowEnum.FollowMe)
                    {
                        MainMap.Center = current_position;
                        if (FirstMapLoad)
                        {
                            FirstMapLoad = false;
                            await Task.Delay(FmapTimeout);  // Need delay to allow map to load properly
                        }
                        MainMap.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(current_position, Xamarin.Forms.Maps.Distance.FromMiles(0.5)));
                    }
                    if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS && mCache.Fences)
                    {
                        MainMap.Fences = App.Api.Fences;
                    }
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while selecting device B", LogItemTypeEnum.General);
            }
        }

        private void lvwDevices_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            CMDevice lCurrDevice = null;
            ObservableCollection<CMDevice> oColl = new ObservableCollection<CMDevice>();
            try
            {
                // If the selection is not a CMDevice, lCurrDevice stays null and the dropdown is
                // set with nothing selected.
                if (lvwDevices.SelectedItem is CMDevice)
                {
                    lCurrDevice = (CMDevice)lvwDevices.SelectedItem;
                }
                // The dropdown is rebuilt from the list's current items with the "All" entry (dbID
                // -1) at the head. Any item that is not a CMDevice makes the cast throw, and the
                // error handler reports it.
                oColl.Add(new CMDevice { dbID = -1, Name = "All" });
                foreach (object dev in lvwDevices.ItemsSource)
                {
                    oColl.Add((CMDevice)dev);
                }
                cmbDevice.SetDropdownItems(oColl);
                cmbDevice.SelectedDevice = lCurrDevice;
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred during device selection", LogItemTypeEnum.General);
            }
        }




        private void Device_IconChanged(CMDevice Device)
        {
            try
            {
                // The marker is found by matching its Label to the device Name, so only the first
                // pin with that name is updated.
                CMMarker marker = (CMMarker)MainMap.Pins.FirstOrDefault(x => x.Label == Device.Name);
                if (marker != null)
                {
                    marker.Image = Device.MapImage;
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while updating map icon", LogItemTypeEnum.General);
            }
        }

        private void Device_PositionChanged(CMDevice Device)
        {
            try
            {
                CMMarker marker = (CMMarker)MainMap.Pins.FirstOrDefault(x => x.Label == Device.Name);
                if (marker != null)
                {
                    marker.Position = new Xamarin.Forms.Maps.Position(Device.Lat, Device.Lon);
                    marker.PositionType = Device.PositionType;
                    marker.Address = Device.Address;
                    marker.Radius = Device.PositionAccuracy;
                    lblAccuracy.IsVisible = Device.PositionAccuracy > 0;
                    marker.Move();
                    // The view follows the moving marker only in FollowOn mode. When the visible
                    // region spans exactly 90 degrees of latitude, a fixed 1-mile radius is used;
                    // otherwise the current radius is kept, so the zoom level stays the same.
                    if (mCache.Follow == FollowEnum.FollowOn && App.Api.SelectedDevice != null && MainMap.VisibleRegion != null)
                    {
                        if (MainMap.VisibleRegion.LatitudeDegrees == 90)
                        {
                            MainMap.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(marker.Position, Xamarin.Forms.Maps.Distance.FromMiles(1)));
                        }
                        else
                        {
                            MainMap.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(marker.Position, MainMap.VisibleRegion.Radius));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while updating map position", LogItemTypeEnum.General);
            }
        }

        private void cmbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            CMDevice lCurrDevice = null;
            try
            {
                if (cmbDevices.SelectedItem is CMDevice)
                {
                    lCurrDevice = (CMDevice)cmbDevices.SelectedItem;
                }

                if (lCurrDevice != null)
                {
                    // The dbID of -1 identifies the "All" entry added by lvwDevices_ItemSelected.
                    // SelectDevice is async void, so it runs without being awaited, and its own
                    // errors are caught inside it.
                    if (lCurrDevice.dbID == -1)
                    {
                        SelectAll();
                    }
                    else
                    {
                        SelectDevice(lCurrDevice, true);
                    }
                }
            }
            catch (Exception ex)
            { App.Api.ErrorHandler(ex.Message + " occurred while selecting device A", LogItemTypeEnum.General); }
        }

        private void ClearMap()
        {
            try
            {
                // When other app users are shown, only device markers are removed, and user
                // markers and any non-CMMarker pins stay. The loop runs backwards so that removing
                // a pin does not shift the pins still to be checked.
                if (App.Api.CurrentLogin.ShowOtherAppUsers)
                {
                    for (int i = MainMap.Pins.Count - 1; i >= 0; i--)
                    {
                        Xamarin.Forms.Maps.Pin pin = MainMap.Pins[i];
                        if (pin is CMMarker && !((CMMarker)pin).IsUser)
                        {
                            MainMap.Pins.Remove(pin);
                        }
                    }
                }
                else
                {
                    MainMap.Clear();
                }
            }
            catch (Exception ex)
            { App.Api.ErrorHandler(ex.Message + " occurred while clearing map", LogItemTypeEnum.General); }
        }

        private void ExtrasGrid_SizeChanged(object sender, EventArgs e)
        {
            double lHeight = this.Height;
            // The scroll area is capped at a third of the page height and never grown back. For
            // example, on a 900-high page a 350-high AuxScroll gets a HeightRequest of 300.
            if (AuxScroll.Height > lHeight / 3)
            {
                AuxScroll.HeightRequest = lHeight / 3;
            }
        }

        private async void Toolbar_OnClicked(object sender, EventArgs e)
        {
            CMImageButton tChoice = (CMImageButton)sender;
            // The button's Index chooses the HomePage action for the selected device. Nothing
            // happens when the main page is not a HomePage.
            switch (tChoice.Index)
            {
                case 0:
                    if (App.Current.MainPage is HomePage)
                    {
                        ((HomePage)App.Current.MainPage).DeviceSettings();
                    }
                    break;
                case 1:
                    if (App.Current.MainPage is HomePage)
                    {
                        ((HomePage)App.Current.MainPage).DeviceReplay();
                    }
                    break;
                case 2:
                    if (App.Current.MainPage is HomePage)
                    {
                        ((HomePage)App.Current.MainPage).DeviceCommands();
                    }
                    break;
                case 3:
                    if (App.Current.MainPage is HomePage)
                    {
                        ((HomePage)App.Current.MainPage).DeviceAlerts();
                    }
                    break;
                case 4:
                    break;
            }
        }

        private async void LoadReports()
        {
           
        }
    }
}

/*
 * Drives the main map screen: it wires the icon buttons, device pickers, search box and map events
 * to handlers, loads the saved map preferences into mCache, and applies them to MainMap. LoadPage
 * runs once from the constructor and subscribes to App.Api and App.Instance events. After that,
 * the page responds to taps and to those events. Each toggle handler flips one flag in mCache,
 * updates the map and the icon for that flag, and writes mCache back to storage. Pins for other
 * app users are kept in mOtherUsers and matched against every update list. The back button records
 * the map centre in App.Api.MapPosition before it either offers logout or calls FleetList.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Page = Xamarin.Forms.Page;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePageDetail : ContentPage
    {
        /// <summary>
        /// Map preferences (satellite, traffic, fences, route and follow mode), read from storage
        /// in LoadPage. The tap handlers change these flags in place, and most of them save the
        /// object back afterwards.
        /// </summary>
        private CacheModel mCache = null;
        /// <summary>
        /// Location service from DependencyService, fetched in LoadPage and again in Follow_Tapped.
        /// It is null when no platform implementation is registered, and both callers check for
        /// that.
        /// </summary>
        private ILocation mLocation;
        private int FmapTimeout = 500;
        private bool FirstMapLoad = true;
        /// <summary>
        /// Markers for other app users, matched by dbID, which holds the user ID. LoadPage creates
        /// the list only when ShowOtherAppUsers is set, and that is also the only case in which
        /// Api_OtherUsersUpdated is subscribed.
        /// </summary>
        private List<CMMarker> mOtherUsers;
        /// <summary>
        /// Bytes of the other-user marker image, loaded once from an embedded resource and shared
        /// by every such marker.
        /// </summary>
        private byte[] mOtherUserImage = null;
        private bool mDrawerOpen = false;
        
        public HomePageDetail()
        {
            InitializeComponent();
            // Keeps the page content inside the iOS safe area, clear of the status bar and notch.
            this.On<iOS>().SetUseSafeArea(true);
            // LoadPage is async void, so the constructor returns before the storage load and the
            // location lookup have finished.
            this.LoadPage();
        }

        protected override bool OnBackButtonPressed()
        {
            // VisibleRegion stays null until the map has shown a region, so the map's own Center
            // is used as the fallback in that case.
            if (this.MainMap.VisibleRegion != null)
            {
                // The centre of the current view is saved in App.Api.MapPosition on every back
                // press, whichever branch follows.
                App.Api.MapPosition = new Coordinates();
                App.Api.MapPosition.Latitude = this.MainMap.VisibleRegion.Center.Latitude;
                App.Api.MapPosition.Longitude = this.MainMap.VisibleRegion.Center.Longitude;
            }
            else
            {
                App.Api.MapPosition = new Coordinates();
                App.Api.MapPosition.Latitude = this.MainMap.Center.Latitude;
                App.Api.MapPosition.Longitude = this.MainMap.Center.Longitude;
            }

            // With the map grid hidden, back offers to log out. With the map showing, it calls
            // FleetList(true) instead.
            if (MapGrid.IsVisible == false)
            {
                LogOut();
            }
            else
            {
                FleetList(true);
            }
            // Returning true tells Xamarin.Forms the press was handled, so the page is not popped
            // by the platform.
            return true;
        }

        private async void LogOut()
        {
            // The prompt and button texts come from the logged-in account, so the dialog follows
            // that account's language strings.
            bool lConfirmed = await Application.Current.MainPage.DisplayAlert("", App.Api.CurrentLogin.LogoutText, App.Api.CurrentLogin.Yes, App.Api.CurrentLogin.No);
            if (lConfirmed)
            {
                App.Api.Logout();
                // Replacing MainPage drops this page and its whole navigation stack after the API
                // logout.
                App.Instance.MainPage = new MainPage(true);
            }
        }

        //開始したときに起動
        private async void LoadPage()
        {
            Coordinates lLocation = null;
            // All of the wiring sits in one try block. An exception at any step skips the steps
            // after it and is reported through ErrorHandler.
            try
            {
                NavigationPage.SetHasNavigationBar(this, false);

                Console.WriteLine(txtSearch.FontSize);
                // Debug text from the API is shown in lblBanner by Api_DebugMessage.
                App.Api.DebugMessage += Api_DebugMessage;

                // Other users are tracked only when the account allows it. mOtherUsers exists
                // exactly when this subscription is made, so the update handler always finds a
                // list.
                if (App.Api.CurrentLogin.ShowOtherAppUsers)
                {
                    mOtherUsers = new List<CMMarker>();
                    App.Api.OtherUsersUpdated += Api_OtherUsersUpdated;
                }
                App.Instance.ZoomUpdated += Instance_ZoomUpdated;

                // The page binds to the selected device, so bound labels show that device's
                // values.
                BindingContext = App.Api.SelectedDevice;
                lvwDevices.Items = App.Api.Devices;
                lvwDevices.ItemSelected += lvwDevices_ItemSelected;
                cmbDevices.ItemsSource = App.Api.AllDevices;
                // Three controls can change the selection: the list view, the cmbDevices picker
                // and the cmbDevice dropdown. The dropdown's back event shares Back_Tapped with
                // imgBack.
                cmbDevices.SelectedIndexChanged += cmbDevices_SelectedIndexChanged;

                cmbDevice.SetDropdownItems(App.Api.AllDevices);
                cmbDevice.DeviceSelected += CmbDevice_DeviceSelected;
                cmbDevice.BackSelected += Back_Tapped;

                // mCache is needed from here on. The icon states and map settings below are all
                // taken from its flags.
                mCache = await App.Api.Storage.LoadFromStorage();

                MainMap.MapClicked += MainMap_MapClicked;

                var MenuTapped = new TapGestureRecognizer();
                MenuTapped.Tapped += Menu_Tapped;
                imgMenu.GestureRecognizers.Add(MenuTapped);

                var BackTap = new TapGestureRecognizer();
                BackTap.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(BackTap);
                // Each icon is decoded from a base64 string supplied by App. The lambda decodes
                // again every time the image source asks for a stream.
                imgBack.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.BackBase64)));

                var FollowTap = new TapGestureRecognizer();
                FollowTap.Tapped += Follow_Tapped;
                imgFollow.GestureRecognizers.Add(FollowTap);
                imgFollow.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.FollowBase64(mCache.Follow))));

                var MapTypeTap = new TapGestureRecognizer();
                MapTypeTap.Tapped += MapType_Tapped;
                imgMapType.GestureRecognizers.Add(MapTypeTap);
                imgMapType.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.SatelliteBase64(mCache.Satellite))));

                var TrafficTap = new TapGestureRecognizer();
                TrafficTap.Tapped += Traffic_Tapped;
                imgTraffic.GestureRecognizers.Add(TrafficTap);
                imgTraffic.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.TrafficBase64(mCache.Traffic))));

                var RouteTap = new TapGestureRecognizer();
                RouteTap.Tapped += Route_Tapped;
                imgRoute.GestureRecognizers.Add(RouteTap);
                imgRoute.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.RouteBase64(mCache.Route))));

                var StreetTap = new TapGestureRecognizer();
                StreetTap.Tapped += StreetView_Tapped;
                imgStreet.GestureRecognizers.Add(StreetTap);
                // The street-view icon is always drawn in its false state, because street view
                // opens an external URL and has no on/off setting.
                imgStreet.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.StreetViewBase64(false))));

                var FenceTap = new TapGestureRecognizer();
                FenceTap.Tapped += Fences_Tapped;
                imgFence.GestureRecognizers.Add(FenceTap);
                imgFence.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.FenceBase64(mCache.Fences))));

                var CameraTap = new TapGestureRecognizer();
                CameraTap.Tapped += Camera_Tapped;
                imgCamera.GestureRecognizers.Add(CameraTap);

                var ArmTap = new TapGestureRecognizer();
                ArmTap.Tapped += Arm_Tapped;
                imgArm.GestureRecognizers.Add(ArmTap);

                var FlyoutTap = new TapGestureRecognizer();
                FlyoutTap.Tapped += Flyout_Tapped;
                imgFlyout.GestureRecognizers.Add(FlyoutTap);
                imgFlyout.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.FlyoutBase64(true))));

                txtSearch.Placeholder = App.Api.CurrentLogin.SearchText;
                var TextTap = new TapGestureRecognizer();
                TextTap.Tapped += ClearFilter_Tapped;
                imgClearFilter.GestureRecognizers.Add(TextTap);

                // Satellite maps to MapType.Hybrid (imagery with labels) and otherwise to Street,
                // the same mapping MapType_Tapped uses.
                if (mCache.Satellite == true)
                {
                    MainMap.MapType = MapType.Hybrid;
                }
                else
                {
                    MainMap.MapType = MapType.Street;
                }
                MainMap.IsTrafficVisible = mCache.Traffic;
                MainMap.IsShowingUser = true;

                // Fences are only handed to the map while the fence flag is on. A null value
                // clears them.
                if (mCache.Fences)
                {
                    MainMap.Fences = App.Api.Fences;
                }
                else
                {
                    MainMap.Fences = null;
                }

                MainMap.DeviceSelected += MainMap_DeviceSelected;

                txtSearch.TextChanged += txtSearch_TextChanged;

                // Device location is read only when ApiAccess.LocationAllowed is true. Otherwise
                // CurrentLocation is not set here and location changes are not subscribed.
                if (ApiAccess.LocationAllowed == true)
                {
                    MainMap.IsShowingUser = true;
                    
                    mLocation = DependencyService.Get<ILocation>();
                    if (mLocation != null)
                    {
                        // MyLocation is awaited, so the rest of LoadPage waits for the platform's
                        // location lookup.
                        lLocation = await mLocation.MyLocation();
                    }

                    // When the service is missing or returns no position, a fixed pair of
                    // coordinates is used instead.
                    if (lLocation == null)
                    {
                        lLocation = new Coordinates { Latitude = 51.47806, Longitude = -0.00149 };
                    }
                    // Coordinates that fail ValidCoordinates are replaced by the same fixed pair,
                    // so CurrentLocation is never set to an invalid position here.
                    if (lLocation.ValidCoordinates == true)
                    {
                        App.Instance.CurrentLocation = lLocation;

                    }
                    else
                    {
                        App.Instance.CurrentLocation = new Coordinates { Latitude = 51.47806, Longitude = -0.00149 };
                    }

                    // Follow-me tracking in CurrentLocationChanged only runs when this
                    // subscription exists, that is, when location access is allowed.
                    App.Instance.CurrentLocationChanged += CurrentLocationChanged;
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading map page", LogItemTypeEnum.General);
            }
        }

        private void MainMap_MapClicked(object sender, MapClickedEventArgs e)
        {
            // Clicking the map collapses the flyout by scaling it to zero height over 100 ms and
            // turns its icon back to 0 degrees.
            FlyoutStack.ScaleYTo(0, 100);
            imgFlyout.RotateTo(0, 100);
        }

        private void Flyout_Tapped(object sender, EventArgs e)
        {
            // A ScaleY of exactly 0 means collapsed: the flyout then opens and its icon turns 45
            // degrees. Any other scale, including one part-way through an animation, is treated as
            // open, so the tap collapses it.
            if (FlyoutStack.ScaleY == 0)
            {
                FlyoutStack.ScaleYTo(1, 100);
                imgFlyout.RotateTo(45, 100);
            }
            else
            {
                FlyoutStack.ScaleYTo(0, 100);
                imgFlyout.RotateTo(0, 100);
            }
        }

        public void SetAutoArmIcon(bool Enabled)
        {
            // The arm icon is made visible on the first call and then shows the enabled or
            // disabled image.
            imgArm.IsVisible = true;
            imgArm.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.ArmBase64(Enabled))));
        }

		private async void Arm_Tapped(object sender, EventArgs e)
		{
            CMDevice lDevice = App.Api.SelectedDevice;
            AccountObj lLogin = App.Api.CurrentLogin;
            bool lConfirmed = false ;

			try
			{
                if (lDevice != null && lLogin != null)
                {
                    // While auto-arm is active, the user is only told the state cannot be changed,
                    // and no request is sent.
                    if (lDevice.AutoArmActive)
                    {
                        await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("", lLogin.AutoArmNoChangeText, lLogin.OKText);
                        return;
                    }

                    // The prompt matches the action the tap would take: an armed device asks to
                    // disarm, and an unarmed one asks to arm.
                    if (lDevice.MotionAlarmEnabled)
                    {
                        lConfirmed = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("", lLogin.ConfirmDisarm, lLogin.Yes, lLogin.No);
                    }
                    else
                    {
                        lConfirmed = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("", lLogin.ConfirmArm, lLogin.Yes, lLogin.No);
                    }
                    
                    if (lConfirmed == true)
                    {
                        // The opposite of the current state is requested. For example, with
                        // MotionAlarmEnabled true, ArmDevice(dbID, false) is called, and only a
                        // true result sets the flag to false and redraws the icon. A false result
                        // leaves both unchanged.
                        if (await App.Api.ArmDevice(lDevice.dbID, !lDevice.MotionAlarmEnabled))
                        {
                            lDevice.MotionAlarmEnabled = !lDevice.MotionAlarmEnabled;
                            SetAutoArmIcon(lDevice.MotionAlarmEnabled);
                        }
                    }
                }
			}
			catch (Exception ex)
			{
                App.Api.ErrorHandler(ex.Message + " occurred while arming", LogItemTypeEnum.General);
			}
		}

		private void CmbDevice_DeviceSelected(CMDevice Device)
        {
            try
            {
                // SelectAll clears SelectedDevice before it sets the dropdown to "All", so that
                // change does not start a second SelectAll (which drew every pin twice).
                if (Device != null && !(Device.dbID == -1 && App.Api.SelectedDevice == null))
                {
                    // A dbID of -1 marks the "All" entry, as built in AllDevices_Tapped. Any other
                    // device is selected on its own, and a null device does nothing.
                    if (Device.dbID == -1)
                    {
                        SelectAll();
                    }
                    else
                    {
                        SelectDevice(Device, true);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while selecting device A", LogItemTypeEnum.General);
            }
        }

        private void Menu_Tapped(object sender, EventArgs e)
        {
            // The menu only opens when the app's root page is a HomePage. Setting IsPresented
            // shows its flyout pane.
            if (Application.Current.MainPage is HomePage)
            {
                ((HomePage)Application.Current.MainPage).IsPresented = true;
            }
        }

        private void Api_OtherUsersUpdated(List<AppUserLocations> Users)
        {
            CMMarker lMarker;

            try
            {
                // A null list is ignored entirely, and all existing other-user pins stay where
                // they are.
                if (Users != null)
                {
                    foreach (AppUserLocations User in Users)
                    {
                        if (User.Show == true)
                        {
                            var lPos = new Position(User.Lat, User.Lon);

                            // Users are matched to markers by ID. A match is moved in place
                            // instead of being recreated, so the pin keeps its identity on the
                            // map.
                            lMarker = mOtherUsers.Find(x => x.dbID == User.ID);
                            if (lMarker == null)
                            {
                                // The marker image is read from the embedded resource once and
                                // then shared by every other-user marker. If the resource is
                                // missing, mOtherUserImage stays null and the load is tried again
                                // when the next new user appears.
                                if (mOtherUserImage == null)
                                {
                                    var assembly = IntrospectionExtensions.GetTypeInfo(typeof(HomePageDetail)).Assembly;
                                    using (var stream = assembly.GetManifestResourceStream(ApiAccess.ResourceSource + "otheruser.png"))
                                    {
                                        if (stream != null)
                                        {
                                            // The whole resource is read into a buffer sized from
                                            // the stream's length.
                                            mOtherUserImage = new byte[stream.Length];
                                            stream.Position = 0;
                                            stream.Read(mOtherUserImage, 0, (int)stream.Length);
                                        }
                                    }
                                }

                                // Id and dbID both hold the user ID. dbID is the key used for
                                // matching and for removal below.
                                lMarker = new CMMarker()
                                {
                                    Type = PinType.Place,
                                    Position = lPos,
                                    Label = User.Name,
                                    Id = User.ID,
                                    dbID = User.ID,
                                    Image = mOtherUserImage,
                                    IsUser = true,
                                };

                                mOtherUsers.Add(lMarker);

                                MainMap.Pins.Add(lMarker);
                            }
                            else
                            {
                                lMarker.Position = lPos;
                            }
                        }
                    }

                    // The loop runs backwards so that RemoveAt does not shift entries not yet
                    // visited. For example, with markers for users 1 and 2 and an update listing
                    // only user 1, user 2's pin is taken off the map and out of the list. A user
                    // listed with Show false is removed the same way.
                    for (int i = mOtherUsers.Count - 1; i >= 0; i--)
                    {
                        lMarker = mOtherUsers[i];
                        var lUser = Users.Find(x => x.ID == lMarker.dbID);
                        if (lUser == null || lUser.Show == false)
                        {
                            MainMap.Pins.Remove(lMarker);
                            mOtherUsers.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading map page", LogItemTypeEnum.General);
            }
        }

        private void Instance_ZoomUpdated(object sender, EventArgs e)
        {
            try
            {
                // Every pin is cast to CMMarker and told to refresh after a zoom change. Any
                // exception is caught and discarded without being reported.
                foreach (var Pin in MainMap.Pins)
                {
                    ((CMMarker)Pin).Update();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void MainMap_DeviceSelected(CMDevice Device)
        {
            // A pin tapped on the map selects its device the same way a pick from the dropdown
            // does.
            SelectDevice(Device, true);
        }

        private void Api_DebugMessage(string Message)
        {
            lblBanner.Text = Message;
        }

        private void CurrentLocationChanged(Coordinates Location)
        {
            try
            {
                // The map follows the user only in FollowMe mode and only once a visible region
                // exists. It keeps the current radius, so the zoom level stays the same while the
                // centre moves.
                if (mCache.Follow == FollowEnum.FollowMe && this.MainMap.VisibleRegion != null)
                {
                    MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(Location.Latitude,
                                                                                  Location.Longitude),
                                                                     this.MainMap.VisibleRegion.Radius));
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred during location change", LogItemTypeEnum.General);
            }
        }

        private void AccountSettings_Tapped(object sender, EventArgs e)
        {
            // Settings are opened through HomePage.LoadSettings, and only when the root page is a
            // HomePage.
            if (Application.Current.MainPage is HomePage)
            {
                ((HomePage)Application.Current.MainPage).LoadSettings();
            }
        }

        /// <summary>
        /// The map is handed the current fence list from the Api while it shows fences.
        /// </summary>
        internal void FencesPage_FencesUpdated(object sender, EventArgs e)
        {
            // While fences are hidden the update is ignored. The next Fences_Tapped that turns
            // them on reads the current App.Api.Fences list.
            if (mCache.Fences)
            {
                MainMap.Fences = App.Api.Fences;
            }
        }

        private void AllDevices_Tapped(object sender, EventArgs e)
        {
            ObservableCollection<CMDevice> lDevices = new ObservableCollection<CMDevice>();

            try
            {
                // The synthetic "All" entry always comes first with dbID -1, followed by the items
                // from lvwDevices in their existing order.
                lDevices.Add(new CMDevice { dbID = -1, Name = "All" });
                // ItemsSource is cleared before the new list is built, so the picker never shows a
                // partly built list.
                cmbDevices.ItemsSource = null;
                foreach (var lDevice in lvwDevices.ItemsSource)
                {
                    lDevices.Add((CMDevice)lDevice);
                }
                cmbDevices.ItemsSource = lDevices;
                // If index 0 is already selected, setting it to 0 again would raise no change.
                // Moving to -1 first ensures the selection of "All" always fires
                // SelectedIndexChanged.
                if (cmbDevices.SelectedIndex == 0)
                {
                    cmbDevices.SelectedIndex = -1;
                }
                cmbDevices.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }

		private async void LSettings_LoggedOut(object sender, EventArgs e)
		{
            // The login page replaces the root page, as after a confirmed logout, but
            // App.Api.Logout is not called here.
            App.Instance.MainPage = new MainPage(true);
		}

        /// <summary>
        /// Each tap cycles the follow mode: FollowOn, FollowMe, FollowOut, FollowAll, then back
        /// to FollowOn. The new mode is saved to storage after the map has moved.
        /// </summary>
        private async void Follow_Tapped(object sender, EventArgs e)
        {
            try
            {
                if (mCache.Follow == FollowEnum.FollowOn)
                {
                    mCache.Follow = FollowEnum.FollowMe;
                }
                else if (mCache.Follow == FollowEnum.FollowMe)
                {
                    mCache.Follow = FollowEnum.FollowOut;
                }
                else if (mCache.Follow == FollowEnum.FollowOut)
                {
                    mCache.Follow = FollowEnum.FollowAll;
                }
                else if (mCache.Follow == FollowEnum.FollowAll)
                {
                    mCache.Follow = FollowEnum.FollowOn;
                }

                imgFollow.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.FollowBase64(mCache.Follow))));

                // FollowOn centres the map on the selected device at the current radius. Nothing
                // moves while no device is selected or the region is unknown.
                if (mCache.Follow == FollowEnum.FollowOn)
                {
                    var lDevice = App.Api.SelectedDevice;
                    if (lDevice != null && MainMap.VisibleRegion != null)
                    {
                        MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Xamarin.Forms.Maps.Position(lDevice.Lat, lDevice.Lon), MainMap.VisibleRegion.Radius));
                    }
                }

                // FollowAll and FollowOut hand the framing to the map's own FollowAll and
                // FollowOut methods.
                if (mCache.Follow == FollowEnum.FollowAll)
                {
                    MainMap.FollowAll();
                }

                if (mCache.Follow == FollowEnum.FollowOut)
                {
                    MainMap.FollowOut();
                }

                if (mCache.Follow == FollowEnum.FollowMe)
                {
                    // A location is fetched on demand when none is known yet. If it is still null
                    // afterwards, or the map has no visible region yet, the map does not move.
                    if (App.Instance.CurrentLocation == null)
                    {
                        mLocation = DependencyService.Get<ILocation>();
                        if (mLocation != null)
                        {
                            App.Instance.CurrentLocation = await mLocation.MyLocation();
                        }
                    }

                    if (App.Instance.CurrentLocation != null && MainMap.VisibleRegion != null)
                    {
                        MainMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(App.Instance.CurrentLocation.Latitude, App.Instance.CurrentLocation.Longitude),
                                                                         this.MainMap.VisibleRegion.Radius));
                    }
                }

                // The new mode is saved even when the map did not move. For example, a step from
                // FollowOut to FollowAll swaps the icon, calls MainMap.FollowAll and then writes
                // FollowAll to storage.
                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred during location change", LogItemTypeEnum.General);
            }
        }

        private async void MapType_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The flag is flipped first, and the map type and icon are then both derived from
                // the new value.
                this.mCache.Satellite = !this.mCache.Satellite;

                if (this.mCache.Satellite == true)
                {
                    this.MainMap.MapType = MapType.Hybrid;
                }
                else
                {
                    this.MainMap.MapType = MapType.Street;
                }

                imgMapType.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.SatelliteBase64(mCache.Satellite))));

                // Storage is written only after the map and the icon have been updated, so a
                // failed save is reported but leaves the new map type showing.
                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting to change map type", LogItemTypeEnum.General);
            }
        }

        private async void Traffic_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The traffic layer and its icon follow the flipped flag, and the flag is then
                // saved.
                this.mCache.Traffic = !this.mCache.Traffic;

                this.MainMap.IsTrafficVisible = this.mCache.Traffic;

                imgTraffic.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.TrafficBase64(mCache.Traffic))));

                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting to change traffic mode", LogItemTypeEnum.General);
            }
        }

        private void Route_Tapped(object sender, EventArgs e)
        {
            // Route has no handler of its own: SetRoute receives the opposite of the current flag
            // and does the work.
            SetRoute(!mCache.Route);
        }

        private async void Fences_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The fence flag is flipped, and the map either receives the current fence list or
                // null.
                this.mCache.Fences = !this.mCache.Fences;

                if (this.mCache.Fences == true)
                {
                    this.MainMap.Fences = App.Api.Fences;
                }
                else
                {
                    this.MainMap.Fences = null;
                }

                // Here storage is written before the icon changes. A save that throws therefore
                // skips the icon update and leaves the old icon showing.
                await App.Api.Storage.SaveToStorage(mCache);

                imgFence.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.FenceBase64(mCache.Fences))));
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting to change fence mode", LogItemTypeEnum.General);
            }
        }

        private async void SetRoute(bool Routing)
        {
            CMDevice lDevice;
            List<Location> lRoute = null;

            try
            {
                lDevice = App.Api.SelectedDevice;

                // The flag is stored before the route request, so it already holds the new state
                // while the route is being fetched.
                mCache.Route = Routing;
                if (mCache.Route == true && lDevice != null)
                {
                    // The route runs from the user's current location to the selected device's
                    // last latitude and longitude.
                    lRoute = await App.Api.GetRoute(App.Instance.CurrentLocation, new Coordinates { Latitude = lDevice.Lat, Longitude = lDevice.Lon });
                }

                // When routing is off or no device is selected, lRoute is still null and assigning
                // it clears any drawn route.
                MainMap.Route = lRoute;
                imgRoute.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.RouteBase64(mCache.Route))));
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting to set route", LogItemTypeEnum.General);
            }
        }

        private void StreetView_Tapped(object sender, EventArgs e)
        {
            try
            {
                // Opens a Google Maps street-view URL at the selected device's position, facing
                // its heading. ToString follows the current culture, so commas are replaced by
                // dots: a latitude written as "51,5" becomes "51.5". Without a selected device the
                // call throws and the error is passed to ErrorHandler.
                Xamarin.Forms.Device.OpenUri(new System.Uri("http://maps.google.com/maps?q=&layer=c&cbll=" + App.Api.SelectedDevice.Lat.ToString().Replace(",", ".") +
                                                                                        "," + App.Api.SelectedDevice.Lon.ToString().Replace(",", ".") +
                                                                                        "&cbp=12," + App.Api.SelectedDevice.Heading.ToString().Replace(",", ".") + ",0,0,0", UriKind.RelativeOrAbsolute));
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while attempting StreetView", LogItemTypeEnum.General);
            }
        }

        private void Commands_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The commands page is pushed modally over the root page. PushModalAsync is not
                // awaited, so the catch only sees exceptions thrown before the push returns its
                // task.
                Application.Current.MainPage.Navigation.PushModalAsync(new CommandsPage());
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while opening Commands", LogItemTypeEnum.General);
            }
        }
    }
}

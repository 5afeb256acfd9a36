/*
 * Hosts the app's side menu and swaps the main content area between feature pages when a menu item
 * is chosen. Most pages are built on the first visit, cached in fields and refreshed with
 * LoadPage(true) on later visits. The fences and push-settings pages are built anew each time they
 * open. Sign-out replaces this whole page with a new MainPage, so the cached pages go with it.
 * Menu selection flows through ListView_ItemSelected, which dispatches by item Id and then closes
 * the menu and clears the selection.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : MasterDetailPage
    {
        /// <summary>
        /// Set from the XAML detail at startup or created by Home(); the map-related menu items and
        /// the fences page's update handler all go to this instance.
        /// </summary>
        private HomePageDetail mHomePage = null;
        private SettingsPage mSettingsPage = null;
        /// <summary>
        /// Unlike most fields here, this one is replaced on every LoadFences call rather than
        /// reused.
        /// </summary>
        private EditFencesPage mFencesPage = null;
        private DevicePage mDeviceSettingsPage = null;
        private AddDevicePage mAddDevicePage = null;
        private HistoryPage mDeviceReplayPage = null;
        private CommandsPage mDeviceCommandsPage = null;
        private AlertHistoryPage mDeviceAlertsPage = null;
        private WebPage mWebPage = null;
        /// <summary>
        /// Rebuilt each time push settings load successfully, so the old instance is dropped.
        /// </summary>
        private PushSettingsPage mNotificationsPage = null;

        public event System.EventHandler FencesUpdated;

        public HomePage()
        {
            // Must run before LoadPage, because LoadPage reads MasterPage and Detail, which the
            // XAML setup fills.
            InitializeComponent();

            LoadPage();
        }

        private async void LoadPage()
        {
            //Sets up listener for menu option changes
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;

            // If the XAML detail is not a NavigationPage, mHomePage stays null until Home()
            // creates one.
            if (Detail is NavigationPage)
            {
                mHomePage = (Detail as NavigationPage).RootPage as HomePageDetail;
            }
        }

        public void Home()
        {
            try
            {
                if (mHomePage == null)
                {
                    // Builds the home page only if startup did not find one, so the map page keeps
                    // its state across visits.
                    mHomePage = new HomePageDetail();
                }
                Detail.Title = "";
                // Each visit wraps the cached page in a fresh NavigationPage, which also drops any
                // pages pushed on the old stack.
                Detail = new NavigationPage(mHomePage);
                // Closes the side menu so the newly shown page is visible.
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        public void AddDevice()
        {
            try
            {
                // The first visit constructs the page. Later visits reuse the instance and call
                // LoadPage(true) to refresh it. Any exception is caught and dropped without a
                // report, leaving the current detail as it was.
                if (mAddDevicePage == null)
                {
                    mAddDevicePage = new AddDevicePage();
                }
                else
                {
                    mAddDevicePage.LoadPage(true);
                }
                Detail = new NavigationPage(mAddDevicePage);
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        public void DeviceSettings()
        {
            try
            {
                if (mDeviceSettingsPage == null)
                {
                    mDeviceSettingsPage = new DevicePage();
                }
                else
                {
                    mDeviceSettingsPage.LoadPage(true);
                }
                Detail = new NavigationPage(mDeviceSettingsPage);
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        public void DeviceReplay()
        {
            try
            {
                if (mDeviceReplayPage == null)
                {
                    mDeviceReplayPage = new HistoryPage();
                }
                else
                {
                    mDeviceReplayPage.LoadPage(true);
                }
                Detail = new NavigationPage(mDeviceReplayPage);
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        public void DeviceCommands()
        {
            try
            {
                if (mDeviceCommandsPage == null)
                {
                    mDeviceCommandsPage = new CommandsPage();
                }
                else
                {
                    mDeviceCommandsPage.LoadPage(true);
                }
                Detail = new NavigationPage(mDeviceCommandsPage);
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        public void DeviceAlerts()
        {
            try
            {
                if (mDeviceAlertsPage == null)
                {
                    mDeviceAlertsPage = new AlertHistoryPage();
                }
                else
                {
                    mDeviceAlertsPage.LoadPage(true);
                }
                Detail = new NavigationPage(mDeviceAlertsPage);
                IsPresented = false;
            }
            catch (Exception Ex)
            {
            }
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as HomePageMasterMenuItem;
            // Clearing SelectedItem at the end of this handler raises ItemSelected again with a
            // null item; this early return ends that second call.
            if (item == null)
                return;

            switch (item.Id)
            {
                case 0:         //Get Map Position
                    // Home() runs only when another page is showing, so the home page is not
                    // re-wrapped when it is already on screen.
                    if (!((Detail as NavigationPage).RootPage is HomePageDetail))
                    {
                        Home();
                    }
                    mHomePage.SelectAll();
                    break;
                case 1:         //Get all Devices
                    if (!((Detail as NavigationPage).RootPage is HomePageDetail))
                    {
                        Home();
                    }
                    // Works the same way as case 0, but asks the map page for its device list
                    // instead of selecting all.
                    mHomePage.FleetList(true);
                    break;
                case 2:         //Fences
                    LoadFences();
                    break;
                case 3:         //Push Notifications
                    LoadNotifications();
                    break;
                case 4:         //Settings Page
                    LoadSettings();
                    break;
                case 5:         //Sign Out
                    SignOut();
                    break;
                case 6:         //Add Device
                    LoadWebPage(ExternalLinkEnum.AddDevice, "", "");
                    break;
                case 7:         //Account Top Up
                    // Account and device default to empty strings, so the top-up URL is still
                    // built when no device is selected; with nobody logged in there is no top-up
                    // link, and nothing opens.
                    string Acc = "";
                    if (App.Api.CurrentLogin != null)
                    {
                        Acc = App.Api.CurrentLogin.Username;
                    }
                    string Dev = "";
                    if (App.Api.SelectedDevice != null)
                    {
                        Dev = App.Api.SelectedDevice.UID;
                    }
                    LoadWebPage(ExternalLinkEnum.TopUp, Acc, Dev);
                    break;
                case 8:          //Help Page
                    LoadWebPage(ExternalLinkEnum.Help, "", "");
                    break;
                default:
                    break;
            }

            // Runs after every branch, including unknown Ids, so the menu always closes once an
            // item is chosen.
            IsPresented = false;
            // Resetting the selection lets the user pick the same item again, because ItemSelected
            // only fires when the selection changes.
            MasterPage.ListView.SelectedItem = null;
        }

        public void LoadSettings()
        {
            if (mSettingsPage == null)
            {
                mSettingsPage = new SettingsPage();
            }
            else
            {
                mSettingsPage.LoadPage(true);
            }

            // Unlike the Device* methods, this does not set IsPresented itself; the menu handler
            // closes the menu after calling it.
            Detail = new NavigationPage(mSettingsPage);
        }

        public async void LoadWebPage(ExternalLinkEnum Link, string Account, string SelDev)
        {
            string URL = null;
            switch (Link)
            {
                case ExternalLinkEnum.TopUp:
                    // Both values pass through Uri.EscapeDataString, so characters such as spaces
                    // or '&' cannot break the query. For example, account "a b" and UID "7" give
                    // TopUpUrl + "?Account=a%20b&UID=7". Null values become empty parameters.
                    if (App.Api.CurrentLogin?.TopUpUrl != null) URL = App.Api.CurrentLogin.TopUpUrl + "?Account=" + Uri.EscapeDataString(Account ?? "") + "&UID=" + Uri.EscapeDataString(SelDev ?? "");
                    break;
                case ExternalLinkEnum.Help:
                    URL = App.Api.CurrentLogin?.HelpUrl;
                    break;
                case ExternalLinkEnum.AddDevice:
                    URL = App.Api.CurrentLogin?.AddDeviceUrl;
                    break;
                default:
                    break;
            }

            // With no login, or no URL set for the chosen link, URL stays null or empty and no
            // browser opens.
            if (string.IsNullOrEmpty(URL) == false)
            {
                await App.Api.OpenBrowser(URL);
            }
        }

        public void LoadAddDevice()
        {
            if (mAddDevicePage == null)
            {
                mAddDevicePage = new AddDevicePage();
            }
            else
            {
                mAddDevicePage.LoadPage(true);
            }

            // Matches AddDevice() except that it leaves the side menu open.
            Detail = new NavigationPage(mAddDevicePage);
        }

        public void LoadFences()
        {
            Coordinates Cord = null;
            try
            {
                // Prefers the map's current position. If that is missing, it uses the device's
                // current location. If both are missing, Cord stays null and the fences page gets
                // no start position.
                if (App.Api.MapPosition != null)
                {
                    Cord = new Coordinates() { Latitude = App.Api.MapPosition.Latitude, Longitude = App.Api.MapPosition.Longitude };
                }
                else if (App.Instance.CurrentLocation != null)
                {
                    Cord = new Coordinates() { Latitude = App.Instance.CurrentLocation.Latitude, Longitude = App.Instance.CurrentLocation.Longitude };
                }

                // A new fences page is built on every visit, so it always gets the current fence
                // list and position. Its changed fences reach the map page.
                mFencesPage = new EditFencesPage(App.Api.Fences, Cord);
                // Routes fence changes from the fences page to the map page's handler, so edits
                // show on the map.
                mFencesPage.FencesUpdated += mHomePage.FencesPage_FencesUpdated;
                Detail = new NavigationPage(mFencesPage);
            }
            catch (Exception Ex)
            {
                // Errors, including those from building the page, are reported through the API's
                // error handler, and the current detail stays in place.
                App.Api.ErrorHandler(Ex.Message + " occurred while attempting to edit fences", LogItemTypeEnum.General);
            }
        }

        public async void LoadNotifications()
        {
            // The page opens only when fetching push settings reports success. Otherwise the
            // current detail is left unchanged.
            if (await App.Api.GetPushSettings())
            {
                mNotificationsPage = new PushSettingsPage();
                Detail = new NavigationPage(mNotificationsPage);
            }
        }

        public async void SignOut()
        {
            try
            {
                if (App.Api.Logout())
                {
                    // Swapping the app's main page discards this menu page and every cached detail
                    // page. The new MainPage is given true.
                    Application.Current.MainPage = new MainPage(true);
                }
            }
            catch (Exception Ex)
            {
                // When logout returns false, nothing changes and no error is reported. Only
                // exceptions reach this handler.
                App.Api.ErrorHandler(Ex.Message + " occurred during logout", LogItemTypeEnum.General);
            }
        }
    }
}

/*
 * Shows one day's location history for the device selected in App.Api. The constructor builds the
 * page and calls LoadPage once, which wires the menu tap and sets the picker to today. GetHistory
 * then fetches that day's points and hands them to both the map and the list. Picking another date
 * fetches again for the new day. Back and menu taps return home when the main page is a HomePage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        public HistoryPage()
        {
            InitializeComponent();
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            LoadPage();
        }

        /// <summary>
        /// Reload keeps the chosen day and attaches no second tap handler; the history of the
        /// device selected now is fetched again.
        /// </summary>
        public void LoadPage(bool Reload = false)
        {
            if (!Reload)
            {
                Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                TapGestureRecognizer lt = new TapGestureRecognizer();
                lt.Tapped += Menu_Tapped;
                imgMenu.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
                imgMenu.GestureRecognizers.Add(lt);
                // Only the date part is kept, so the picker starts at today's midnight.
                dtpDay.Date = DateTime.Now.Date;
            }
            GetHistory();
        }

        protected override bool OnBackButtonPressed()
        {
            if (App.Current.MainPage is HomePage)
                ((HomePage)App.Current.MainPage).Home();
            // Returning true marks the press as handled, so the platform does not pop this page
            // even when the main page is not a HomePage.
            return true;
        }

        void Menu_Tapped(object sender, EventArgs e)
        {
            if (App.Current.MainPage is HomePage)
                ((HomePage)App.Current.MainPage).Home();
        }

        /// <summary>
        /// A new array in Waypoints raises the map's HistoryUpdated, which draws the day's trail
        /// and sets the map's Center and Radius around it; the map then moves there.
        /// </summary>
        async void GetHistory()
        {
            // The device is read once, so every step below works on that device even if the
            // selection changes during the await.
            CMDevice lDevice = App.Api.SelectedDevice;
            if (lDevice == null)
                return;
            try
            {
                Loading.IsRunning = true;
                lblTitle.Text = lDevice.Name;
                await App.Api.History(lDevice, dtpDay.Date);
                ReplayMap.Waypoints = lDevice.History;
                lvwHistory.ItemsSource = lDevice.History;
                // With no points the map is not moved.
                if (lDevice.History != null && lDevice.History.Length > 0)
                {
                    // Radius is read as kilometres here.
                    ReplayMap.MoveToRegion(Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(ReplayMap.Center, Xamarin.Forms.Maps.Distance.FromKilometers(ReplayMap.Radius)));
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading history", LogItemTypeEnum.General);
            }
            finally
            {
                Loading.IsRunning = false;
            }
        }

        void dtpDay_DateSelected(object sender, DateChangedEventArgs e)
        {
            // The picker already holds the new date, which GetHistory reads from dtpDay.
            GetHistory();
        }
    }
}

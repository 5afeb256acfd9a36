using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServerUrlPage : ContentPage
    {
        /// <summary>
        /// Raised only by OK, before the page is popped; the caller reads ServerUrl to get the
        /// edited address. Cancel never raises it.
        /// </summary>
        public event EventHandler OK;

        CacheModel mCache;
        public ServerUrlPage()
        {
            InitializeComponent();

            LoadPage();

        }

        /// <summary>
        /// Runs from the constructor and again on every Appearing, so the fields are reloaded from
        /// storage each time the page shows; the address only until it is first set, so an unsaved
        /// edit outlasts a visit to App Settings. Any failure is swallowed, leaving the controls as
        /// they were.
        /// </summary>
        async void LoadPage()
        {
            try
            {
                On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);

                mCache = await App.Api.Storage.LoadFromStorage();

                if (txtCustom.Text == null) txtCustom.Text = mCache.ApiUrl;

                // Setting IsToggled here fires chkAppSettings_Toggled, which writes the loaded
                // value straight back to storage.
                chkAppSettings.IsToggled = mCache.AppSettings;

                btnAppSettings.IsVisible = mCache.AppSettings;

                lblUID.Text = "Device Serial No: " + ApiAccess.SerialNo;
            }
            catch (Exception)
            {

            }
        }

        void AppSettings_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new AppSettingsPage());
        }

        void CMBlue_Clicked(object sender, EventArgs e)
        {
            if (OK != null)
            {
                OK(this, new EventArgs());
            }


            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        void CMBlack_Clicked(object sender, EventArgs e)
        {

            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        public string ServerUrl
        {
            get { return txtCustom.Text; }
            set { txtCustom.Text = value; }
        }

        void ContentPage_Appearing(object sender, System.EventArgs e)
        {
            LoadPage();
        }

        void ContentPage_Disappearing(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// If this fires before mCache is loaded, mCache is null and the exception is swallowed, so
        /// the choice is not saved.
        /// </summary>
        async void chkAppSettings_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                mCache.AppSettings = chkAppSettings.IsToggled;

                btnAppSettings.IsVisible = chkAppSettings.IsToggled;

                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception)
            {

            }
        }
    }
}

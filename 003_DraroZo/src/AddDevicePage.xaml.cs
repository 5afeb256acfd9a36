/*
 * Shows a screen for adding a device, with its title and button text chosen by white-label type.
 * The constructor builds the XAML controls and then runs one-time setup. The back button and the
 * menu icon hand control to the app's HomePage when it is the main page. The send handler checks
 * that email and IMEI were entered.
 */
#region References
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
#endregion

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDevicePage : ContentPage
    {        
        public AddDevicePage()
        {
            InitializeComponent();
            LoadPage();
        }
        public void LoadPage(bool Reload = false)
        {
            TapGestureRecognizer tapped = new TapGestureRecognizer();
            try
            {                
                // Passing Reload as true skips all setup, so a reload call adds no second tap
                // recognizer.
                if (Reload != true)
                {
                    this.On<iOS>().SetUseSafeArea(true);
                    Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                    tapped.Tapped += Menu_Tapped;
                    imgMenu.GestureRecognizers.Add(tapped);
                    // Freedom builds show "Tracker" and every other type shows "Asset".
                    if (App.Instance.WhiteLabelType == WhiteLabelEnum.Freedom)
                    {
                        lblTitle.Text = "Add Tracker";
                        btnSave.Text = "Add Tracker";
                    }
                    else
                    {
                        lblTitle.Text = "Add Asset";
                        btnSave.Text = "Add Asset";
                    }
                }
            }
            catch (Exception ex)
            {
                // A setup failure is logged through the API error handler with context and is not
                // rethrown.
                App.Api.ErrorHandler(ex.Message + " occurred while loading settings", LogItemTypeEnum.General);
            }
        }
        #region Events
        protected override bool OnBackButtonPressed()
        {
            if (Xamarin.Forms.Application.Current.MainPage is HomePage)
            {
                ((HomePage)Xamarin.Forms.Application.Current.MainPage).Home();
            }
            // Returning true consumes the back press, so the page is not popped. If the main page
            // is not a HomePage, nothing happens.
            return true;
        }
        void Menu_Tapped(object sender, EventArgs e)
        {
            // Setting IsPresented opens the HomePage menu. It does nothing under any other main
            // page.
            if (Xamarin.Forms.Application.Current.MainPage is HomePage)
            {
                ((HomePage)Xamarin.Forms.Application.Current.MainPage).IsPresented = true;
            }
        }
        async void Send_Clicked(System.Object sender, System.EventArgs e)
        {
            // Email is checked before IMEI, so only the first missing field raises an alert.
            if (String.IsNullOrEmpty(txtEmail.Text))
            {
                await DisplayAlert("Missing Details", "Please enter your email address", "OK");
                return;
            }

            if (String.IsNullOrEmpty(txtIMEI.Text))
            {
                await DisplayAlert("Missing Details", "Please enter the IMEI of the device", "OK");
                return;
            }
        }
        #endregion
    }
}

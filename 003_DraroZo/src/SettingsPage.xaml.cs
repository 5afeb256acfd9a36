/*
 * Settings screen that wires its menu icon and three setting rows to taps, fills its labels from
 * the current login's texts, and loads and saves the phone's friendly name through App.Api. The
 * constructor runs the one-time setup through LoadPage, and later calls with Reload only refresh
 * the name. Back and the rows hand navigation to HomePage when it is the main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            // LoadPage is async void, so the constructor returns before the name arrives, and any
            // failure is logged inside LoadPage rather than thrown here.
            LoadPage();
        }

        /// <summary>
        /// Reload skips the one-time setup, so the rows never get a second tap recognizer; the
        /// phone's name is fetched again on every visit.
        /// </summary>
        public async void LoadPage(bool Reload = false)
        {
            TapGestureRecognizer lTap = new TapGestureRecognizer();
            // This is read even on reload but used only in the first-time branch; with no current
            // login the label assignments throw, and the catch logs it.
            AccountObj lAccount = App.Api.CurrentLogin;
            try
            {
                if (!Reload)
                {
                    Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                    lTap.Tapped += Menu_Tapped;
                    imgMenu.GestureRecognizers.Add(lTap);

                    // One recognizer serves the three rows; Setting_Tapped tells them apart by
                    // the sender.
                    lTap = new TapGestureRecognizer();
                    lTap.Tapped += Setting_Tapped;
                    AccountGrid.GestureRecognizers.Add(lTap);
                    PasswordGrid.GestureRecognizers.Add(lTap);
                    AddDeviceGrid.GestureRecognizers.Add(lTap);

                    lblTitle.Text = lAccount.SettingsText;
                    lblAccount.Text = lAccount.AccountSettingsText;
                    lblPassword.Text = lAccount.ChangePassword;
                    // This is the only label chosen by white-label type instead of taken from the
                    // login's texts.
                    lblAddDevice.Text = App.Instance.WhiteLabelType == WhiteLabelEnum.Freedom ? "Add Tracker" : "Add Asset";
                    btnSave.Text = lAccount.SaveText;
                }
                txtFriendlyName.Text = await App.Api.GetFriendlyName();
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading settings", LogItemTypeEnum.General);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (App.Current.MainPage is HomePage)
            {
                ((HomePage)App.Current.MainPage).Home();
            }
            // Returning true stops the system from popping the page; when HomePage is not the main
            // page, the press does nothing.
            return true;
        }

        void Menu_Tapped(object sender, EventArgs e)
        {
            if (App.Current.MainPage is HomePage)
            {
                ((HomePage)App.Current.MainPage).IsPresented = true;
            }
        }

        void Setting_Tapped(object sender, EventArgs e)
        {
            // Any sender other than the two grids goes to add-device, which is how AddDeviceGrid
            // is reached; the modal pushes are not awaited.
            if (sender == AccountGrid)
                App.Current.MainPage.Navigation.PushModalAsync(new AccountSettingsPage());
            else if (sender == PasswordGrid)
                App.Current.MainPage.Navigation.PushModalAsync(new ChangePasswordPage());
            else if (App.Current.MainPage is HomePage)
                ((HomePage)App.Current.MainPage).LoadAddDevice();
        }

        async void btnSave_Clicked(object sender, EventArgs e)
        {
            AccountObj lAccount = App.Api.CurrentLogin;
            if (await App.Api.SetFriendlyName(txtFriendlyName.Text))
                await DisplayAlert("", "Settings Saved", lAccount.OKText);
            else
                await DisplayAlert("", lAccount.FailToComText, lAccount.OKText);
        }
    }
}

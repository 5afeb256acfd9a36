/*
 * Settings page for the device selected in App.Api. The constructor builds the XAML controls and
 * calls LoadPage. LoadPage fills the fields from SelectedDevice and the account texts, and
 * btnSave_Clicked writes them back onto the same device before sending it with UpdateDevice. Both
 * the back button and the menu image return to HomePage.Home when the main page is a HomePage.
 * Errors in loading or saving are sent to App.Api.ErrorHandler rather than thrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicePage : ContentPage
    {
        public DevicePage()
        {
            InitializeComponent();
            // Keeps content inside the iOS safe area; the call applies to iOS only.
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            LoadPage();
        }

        /// <summary>
        /// Reload skips the one-time setup; the fields are filled from the selected device on
        /// every visit, so unsaved edits from an earlier visit are dropped.
        /// </summary>
        public void LoadPage(bool Reload = false)
        {
            // A new recognizer is made on every call but attached only on the first load, so
            // reloads add no second Tapped handler.
            TapGestureRecognizer lTap = new TapGestureRecognizer();
            // Read before the try, but used inside it; a null CurrentLogin fails there and is
            // reported through ErrorHandler.
            AccountObj lAccount = App.Api.CurrentLogin;
            CMDevice lDevice = App.Api.SelectedDevice;
            try
            {
                if (!Reload)
                {
                    Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
                    lTap.Tapped += Menu_Tapped;
                    imgMenu.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
                    imgMenu.GestureRecognizers.Add(lTap);
                    btnSave.Text = lAccount.SaveText;
                }
                // The title falls back to the account's settings text and is replaced by the
                // device name when a device is selected.
                lblTitle.Text = lAccount.SettingsText;
                if (lDevice != null)
                {
                    lblTitle.Text = lDevice.Name;
                    txtName.Text = lDevice.Name;
                    txtAlertContacts.Text = lDevice.AlertContacts;
                    // Numbers are shown as text, LowBatteryLevel in the current culture's format,
                    // e.g. "20" or "12,5".
                    txtMaxSpeed.Text = lDevice.MaxSpeed.ToString();
                    txtLowBattery.Text = lDevice.LowBatteryLevel.ToString();
                    txtNotes.Text = lDevice.Notes;
                    chkDST.IsToggled = lDevice.DSTEnabled;
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading device settings", LogItemTypeEnum.General);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Always answers true, so the platform never does its own back navigation; away from
            // HomePage the button does nothing.
            if (App.Current.MainPage is HomePage)
            {
                ((HomePage)App.Current.MainPage).Home();
            }
            return true;
        }

        void Menu_Tapped(object sender, EventArgs e)
        {
            if (App.Current.MainPage is HomePage)
            {
                ((HomePage)App.Current.MainPage).Home();
            }
        }

        /// <summary>
        /// The device object is changed before the update call, as UpdateDevice reads it; a
        /// number that does not parse leaves that setting as it was.
        /// </summary>
        async void btnSave_Clicked(object sender, EventArgs e)
        {
            AccountObj lAccount = App.Api.CurrentLogin;
            CMDevice lDevice = App.Api.SelectedDevice;
            int lNumber;
            // With no device selected the save does nothing and shows no message.
            if (lDevice == null)
                return;
            try
            {
                Loading.IsRunning = true;
                lDevice.Name = txtName.Text;
                lDevice.AlertContacts = txtAlertContacts.Text;
                // A value that is not a whole number leaves the setting as it was: "abc" or "12.5"
                // keeps MaxSpeed, and likewise LowBatteryLevel, although that property is a
                // double.
                if (int.TryParse(txtMaxSpeed.Text, out lNumber))
                    lDevice.MaxSpeed = lNumber;
                if (int.TryParse(txtLowBattery.Text, out lNumber))
                    lDevice.LowBatteryLevel = lNumber;
                lDevice.Notes = txtNotes.Text;
                lDevice.DSTEnabled = chkDST.IsToggled;

                // The device object is already changed, so if the update fails the edits stay in
                // memory and are not rolled back.
                if (await App.Api.UpdateDevice(lDevice))
                {
                    lblTitle.Text = lDevice.Name;
                    await DisplayAlert("", "Settings Saved", lAccount.OKText);
                }
                else
                    await DisplayAlert("", lAccount.FailToComText, lAccount.OKText);
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while saving device settings", LogItemTypeEnum.General);
            }
            finally
            {
                // The busy spinner stops in every case, whether the update succeeded, failed or
                // threw.
                Loading.IsRunning = false;
            }
        }
    }
}

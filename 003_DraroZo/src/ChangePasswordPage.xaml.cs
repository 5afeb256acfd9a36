/*
 * Page for changing a password, closed by popping it off the modal stack. On construction it wires
 * the back image's tap and loads its icon and captions from the API's current login object. The
 * save handler checks that the new and confirmation fields match, calls UpdatePassword with the
 * old and new values, and reports the result in alerts whose texts come from the same object. Both
 * the back tap and the hardware back button pop the modal.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : ContentPage
    {
        public ChangePasswordPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the named controls that call creates.
            LoadPage();
        }

        async private void LoadPage()
        {
            TapGestureRecognizer backTap = new TapGestureRecognizer();
            try
            {
              
                this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
                backTap.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(backTap);
                // The stream factory decodes the Base64 string held on App whenever the image
                // source asks for a stream.
                imgBack.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
                // The title and the save button both show the same ChangePassword text.
                lblTitle.Text = App.Api.CurrentLogin.ChangePassword;
                btnSave.Text = App.Api.CurrentLogin.ChangePassword;

            }
            catch (Exception)
            {
                
            }
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            App.Current.MainPage.Navigation.PopModalAsync();
        }
        protected override bool OnBackButtonPressed()
        {
            App.Current.MainPage.Navigation.PopModalAsync();
            // Returning true marks the back press as handled, so only the modal pop happens.
            return true;
        }

        async private void CMBlue_Clicked(object sender, EventArgs e)
        {
            AccountObj lAccount = App.Api.CurrentLogin;
            // A mismatch shows an alert and returns before any call to UpdatePassword.
            if (txtNew.Text != txtConfirm.Text)
            {
                await App.Current.MainPage.DisplayAlert("", lAccount.TheNewandOldMatch, lAccount.OKText);
                return;
            }

            // A true result closes the page after the alert; false shows the failure alert and
            // leaves the page open.
            if (await App.Api.UpdatePassword(txtOld.Text,txtNew.Text))
            {
                await App.Current.MainPage.DisplayAlert("", lAccount.PasswordChangedSuccessfully, lAccount.OKText);
                await App.Current.MainPage.Navigation.PopModalAsync();

            }
            else
            {
                await App.Current.MainPage.DisplayAlert("", lAccount.FailedToChangePassword, lAccount.OKText);

            }
            
        }

    }
}

/*
 * Modal page that loads the panel's password-reset web page and removes itself when Cancel or the
 * back button is pressed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : ContentPage
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
            LoadPage();
        }

        private async void LoadPage()
        {
            try
            {
                // The address is PanelUrl with ForgotPassword appended directly, so PanelUrl has
                // to end with a path separator.
                webPassword.Source = App.Api.PanelUrl + "ForgotPassword";
            }
            catch (Exception err) {}
            
        }

        protected override bool OnBackButtonPressed()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            // Returning true marks the back press as handled, so the default back navigation does
            // not also run.
            return true;
        }

        private async void Cancel_Clicked(object sender, EventArgs e)
        {
            await Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}

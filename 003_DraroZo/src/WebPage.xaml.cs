/*
 * Shows a URL in a web view with the navigation bar hidden and a back icon that, like the hardware
 * back button, returns to HomePage's home view.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebPage : ContentPage
    {
        public WebPage(string Url)
        {
            InitializeComponent();
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);

            TapGestureRecognizer lTap = new TapGestureRecognizer();
            lTap.Tapped += Menu_Tapped;
            // The icon comes from base64 text in App.BackBase64; the lambda builds a fresh stream
            // each time the image source is read.
            imgMenu.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
            imgMenu.GestureRecognizers.Add(lTap);
            webPage.Source = Url;
        }

        protected override bool OnBackButtonPressed()
        {
            if (App.Current.MainPage is HomePage)
                ((HomePage)App.Current.MainPage).Home();
            return true;
        }

        void Menu_Tapped(object sender, EventArgs e)
        {
            if (App.Current.MainPage is HomePage)
                ((HomePage)App.Current.MainPage).Home();
        }
    }
}

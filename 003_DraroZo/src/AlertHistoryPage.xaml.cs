/*
 * Shows the selected device's message history between two picked dates, which default to the last
 * seven days. The constructor builds the UI, then LoadPage wires the back image, sets the dates
 * and fetches. Each date change fetches again through GetHistory, which stores the result on the
 * device and rebinds the list.
 */
using System;
using System.IO;
using Xamarin.Forms;

namespace DraroZo
{
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AlertHistoryPage : global::Xamarin.Forms.ContentPage
    {
        public AlertHistoryPage()
        {
			InitializeComponent();
#pragma warning disable 612, 618
			Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
#pragma warning restore 612, 618

			LoadPage();
		}

		public void LoadPage(Boolean Reload = false)
		{
            CMDevice lDevice = App.Api.SelectedDevice;
			// With Reload true, the one-time setup is skipped so the tap handler is not added
			// twice, and only the history is fetched again.
			if (!Reload)
			{
				NavigationPage.SetHasNavigationBar(this, false);

                TapGestureRecognizer lt = new TapGestureRecognizer();
				
                lt.Tapped += Menu_Tapped;

                imgMenu.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.BackBase64)));
				imgMenu.GestureRecognizers.Add(lt);
				// For example, if today is the 10th, the range starts on the 3rd.
				dtpFrom.Date = DateTime.Now.Date.Subtract(TimeSpan.FromDays(7));
				dtpTo.Date = DateTime.Now.Date;
			}

			if (lDevice != null)
				GetHistory();
		}

		protected override bool OnBackButtonPressed()
		{
            if (Xamarin.Forms.Application.Current.MainPage is HomePage)
                ((HomePage)Xamarin.Forms.Application.Current.MainPage).Home();
			// Returning true consumes the back press, so the default navigation never pops this
			// page. Only a HomePage main page reacts to it.
			return true;
		}

		void Menu_Tapped(object sender, EventArgs e)
		{
			if (Xamarin.Forms.Application.Current.MainPage is HomePage)
				((HomePage)Xamarin.Forms.Application.Current.MainPage).Home();
		}

		void ErrorHandler(string Message)
		{
			App.Current.MainPage.DisplayAlert("Failed to Send Command", Message, App.Api.CurrentLogin.OKText);
		}

        async void GetHistory()
		{
			CMDevice lDevice = App.Api.SelectedDevice;
			if (lDevice != null)
			{
				lDevice.MessageHistory = await App.Api.GetUserMessages(lDevice, dtpFrom.Date, dtpTo.Date);
				// Clearing the source first makes the list rebuild from the new collection.
				lvwHistory.ItemsSource = null;
				lvwHistory.ItemsSource = lDevice.MessageHistory;
			}
		}

		void dtpFrom_DateSelected(object sender, DateChangedEventArgs e)
		{
			GetHistory();
		}

		void dtpTo_DateSelected(object sender, DateChangedEventArgs e)
		{
			GetHistory();
		}
	}
}

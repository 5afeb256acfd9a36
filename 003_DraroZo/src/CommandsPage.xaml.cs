/*
 * Lists the commands for the device that App.Api has selected, and sends the one the user picks.
 * The constructor turns on the iOS safe area and calls LoadPage. LoadPage fills the header from
 * the logged-in account's texts, then fetches the commands through App.Api and binds them to the
 * list. The save button sends the selected command's ID and shows the result in an alert. The
 * Android back button and the menu image both call Home when the main page is a HomePage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CommandsPage : ContentPage
	{
		public CommandsPage()
		{
			InitializeComponent();

			On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);

			LoadPage();
		}
		/// <summary>
		/// When Reload is true, the one-time setup is skipped, so a reload only fetches and binds
		/// again. The list is rebound only when GetDeviceCommands returns true; otherwise it keeps
		/// its earlier items.
		/// </summary>
		public async void LoadPage(Boolean Reload = false)
		{
			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
			AccountObj lAccount = App.Api.CurrentLogin;
			try
			{
				Loading.IsRunning = true;
				if (!Reload)
				{
					NavigationPage.SetHasNavigationBar(this, false);
					tapGestureRecognizer.Tapped += Menu_Tapped;
					// The stream factory decodes App.BackBase64 again each time the image opens
					// its source.
					imgMenu.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
					imgMenu.GestureRecognizers.Add(tapGestureRecognizer);
					lblTitle.Text = lAccount.CommandHeaderText;
					btnSave.Text = lAccount.SendCommandText;
				}
				if (await App.Api.GetDeviceCommands())
				{
					lvwCommands.ItemsSource = App.Api.ActiveCommands;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler(ex.Message + " occurred while attempting to load commands");
			}
			finally
			{
				Loading.IsRunning = false;
			}
		}
		// Handle Android back button
		protected override bool OnBackButtonPressed()
		{
			if (Application.Current.MainPage is HomePage)
			{
				((HomePage)Application.Current.MainPage).Home();
			}

			// Returning true always stops the default back navigation, even when the main page is
			// not a HomePage.
			return true;
		}
		private void Menu_Tapped(object sender, EventArgs e)
		{
			if (Application.Current.MainPage is HomePage)
			{
				((HomePage)Application.Current.MainPage).Home();
			}
		}
		private void ErrorHandler(string Message)
		{
			Application.Current.MainPage.DisplayAlert("Failed to Send Command", Message, App.Api.CurrentLogin.OKText);
		}
		private void Back_Tapped(object sender, EventArgs e)
		{
			Application.Current.MainPage.Navigation.PopModalAsync();
		}

		private async void btnSave_Clicked(object sender, EventArgs e)
		{
			CMResult Result;
			Commands SelectedCommand = null;
			AccountObj lAccount;
			try
			{
				Loading.IsRunning = true;
				Loading.IsVisible = true;
				lAccount = App.Api.CurrentLogin;
				if (lAccount != null)
				{
					if (lvwCommands.SelectedItem is Commands)
					{
						SelectedCommand = (Commands)lvwCommands.SelectedItem;
					}
				}
				// The return here still runs the finally block, so the indicator is stopped and
				// hidden.
				if (SelectedCommand == null)
				{
					await Application.Current.MainPage.DisplayAlert("", lAccount.SelectCommandText, lAccount.OKText);
					return;
				}
				Result = await App.Api.SendCommand(App.Api.SelectedDevice, SelectedCommand.CommandID);
				Loading.IsRunning = false;
				if (Result.Success)
				{
					await DisplayAlert("", lAccount.CommandSentText, lAccount.OKText);
				}
				else
				{
					await DisplayAlert("Failed to Send Command", Result.Message, lAccount.OKText);
				}
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				Loading.IsRunning = false;
				Loading.IsVisible = false;
			}
		}
	}
}

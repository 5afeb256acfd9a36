/*
 * Shows a modal page listing the options for one setting and reports which one the user picks. The
 * constructor stores the mode, and LoadPage binds the supplied list. LoadPage also preselects the
 * item whose ID matches the current login's stored value for that mode. Choosing a row raises
 * SettingChanged with the mode and the chosen item, and the back image or hardware back closes the
 * page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Page = Xamarin.Forms.Page;
using Application = Xamarin.Forms.Application;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsListPage : ContentPage
    {
        /// <summary>
        /// Callers can only subscribe after the constructor returns, so any selection made inside
        /// LoadPage happens before a handler can be attached.
        /// </summary>
        public event SettingChangedHandler SettingChanged;

        /// <summary>
        /// 0 means distance units, 1 means date format, and any other value means language; the
        /// same number is passed back through SettingChanged.
        /// </summary>
        int mMode;

        public SettingsListPage (int Mode, List<BaseModel> Settings)
		{
            InitializeComponent();
            mMode = Mode;

            // LoadPage contains no await, so it runs to completion inside the constructor.
            LoadPage(Settings);
		}

        async void LoadPage(List<BaseModel> Settings)
        {
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            List<BaseModel> TempList = new List<BaseModel>();

            try
            {
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this.On<iOS>(), true);

                tapGestureRecognizer.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(tapGestureRecognizer);
                // The lambda decodes the Base64 image again each time the source asks for a
                // stream.
                imgBack.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.BackBase64)));

                lblTitle.Text = App.Api.CurrentLogin.SettingsText;
                // The list is bound before SelectedItem is set, so the item returned by Find
                // belongs to the shown list.
                lvwSettings.ItemsSource = Settings;

                switch(mMode){
                    case 0:
                        lblTitle.Text = "Unit Speed";

                        if (App.Api.CurrentLogin.DistanceUnits != null ){
                            // If the stored value is 2, the item with ID 2 is selected; Find
                            // returns null when no ID matches, leaving nothing selected.
                            lvwSettings.SelectedItem = Settings.Find(x => {
                                return x.ID == ((int)App.Api.CurrentLogin.DistanceUnits.Value);
                            });
                        }

                        break;
                    case 1:
                        lblTitle.Text = "Date Format";

                        if (App.Api.CurrentLogin.DateFormat != null)
                        {
                            lvwSettings.SelectedItem = Settings.Find(x => {
                                return x.ID == ((int)App.Api.CurrentLogin.DateFormat.Value);
                            });
                        }

                        break;
                    default:
                        lblTitle.Text = "Language";

                        if (App.Api.CurrentLogin.Lang != null)
                        {
                            lvwSettings.SelectedItem = Settings.Find(x => {
                                return x.ID == ((int)App.Api.CurrentLogin.Lang.Value);
                            });
                        }

                        break;
                }

            }
            catch (Exception)
            {
            }
        }

        void Back_Tapped(object sender, EventArgs e)
        {
            // This assumes the page was pushed modally onto the current main page's navigation.
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true suppresses the default back handling, so only this modal pop takes
            // place.
            Application.Current.MainPage.Navigation.PopModalAsync();
            return true;
        }

        void lvwSettings_ItemSelected(System.Object sender, SelectedItemChangedEventArgs e)
        {
            // The type test also rejects a null selection, so clearing the selection raises no
            // event.
            if (lvwSettings.SelectedItem is BaseModel)
            {
                if (SettingChanged != null)
                    SettingChanged(mMode, ((BaseModel)lvwSettings.SelectedItem));
            }
        }
    }
}

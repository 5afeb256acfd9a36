/*
 * Shows an account settings screen where the user picks a speed unit, a date format and a language
 * for the current login, then saves them. LoadPage fills three option lists, matches the account's
 * stored enum values against them, and writes each match into the App.Api Selected fields and the
 * visible labels. Tapping a row opens a SettingsListPage with one list and a mode number. Its
 * SettingChanged callback uses that mode to update the matching Selected field and label. Saving
 * copies the non-null selections onto the account, calls UpdateAccount, and reports success or
 * failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSettingsPage : ContentPage
    {
        /// <summary>
        /// These option lists use the integer values of DistanceUnit, DateFormat and Language as
        /// their IDs. Lookups by ID and the casts when saving both depend on that mapping.
        /// </summary>
        List<BaseModel> mDistances = new List<BaseModel>();
		List<BaseModel> mFormats = new List<BaseModel>();
        List<BaseModel> mLanguages = new List<BaseModel>();
        public AccountSettingsPage()
        {
            InitializeComponent();

            // LoadPage contains no await, so it runs to completion before the constructor returns.
            LoadPage();
        }

        private async void LoadPage()
        {

            TapGestureRecognizer lTap = new TapGestureRecognizer();
            AccountObj lAccount = App.Api.CurrentLogin;

            try
            {
                // Keeps the page content inside the iOS safe area.
                On<Xamarin.Forms.PlatformConfiguration.iOS>()
                    .SetUseSafeArea(true);

                lTap.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(lTap);

                // The back image is decoded from a base64 string held on App each time the stream
                // factory is called.
                imgBack.Source = ImageSource.FromStream(() =>
                {
                    
                    return new MemoryStream(Convert.FromBase64String(App.BackBase64));
                });

                lblTitle.Text = App.Api.CurrentLogin.SettingsText;

                // A fresh recognizer is shared by all three setting rows. Setting_Tapped tells
                // them apart by sender.
                lTap = new TapGestureRecognizer();
                lTap.Tapped += Setting_Tapped;
                SpeedGrid.GestureRecognizers.Add(lTap);
                DateGrid.GestureRecognizers.Add(lTap);
                LanguageGrid.GestureRecognizers.Add(lTap);

                lblTitle.Text = lAccount.AccountSettingsText;
                btnSave.Text = lAccount.SaveText;

                mDistances.Add(new BaseModel { ID = (int)DistanceUnit.Miles, Name = "mph" });
                mDistances.Add(new BaseModel { ID = (int)DistanceUnit.Kilometers, Name = "kph" });

                mFormats.Add(new BaseModel { ID = (int)DateFormat.GB, Name = "day/month/year" });
                mFormats.Add(new BaseModel { ID = (int)DateFormat.US, Name = "month/day/year" });

                mLanguages.Add(new BaseModel { ID = (int)Language.English, Name = "English" });
                mLanguages.Add(new BaseModel { ID = (int)Language.French, Name = "French" });
                mLanguages.Add(new BaseModel { ID = (int)Language.Spanish, Name = "Spanish" });
                mLanguages.Add(new BaseModel { ID = (int)Language.Dutch, Name = "Dutch" });
                mLanguages.Add(new BaseModel { ID = (int)Language.German, Name = "German" });
                mLanguages.Add(new BaseModel { ID = (int)Language.Italian, Name = "Italian" });

                lblSpeedText.Text = lAccount.UnitSpeedText;
                lblDateText.Text = lAccount.DateFormatText;

                // Clearing the shared selections first means values left over from an earlier
                // visit are not saved when the account has no value for a setting.
                App.Api.SelectedUnitSpeed = null;
                App.Api.SelectedDateFormat = null;
                App.Api.SelectedLanguage = null;

                if(lAccount.DistanceUnits != null)
                {
                    // Find returns null when the stored value has no entry in the list. In that
                    // case the label keeps its XAML text.
                    App.Api.SelectedUnitSpeed = mDistances.Find(x => x.ID == (int)lAccount.DistanceUnits.Value);
                }
                if(App.Api.SelectedUnitSpeed != null)
                {
                    lblSpeed.Text = App.Api.SelectedUnitSpeed.Name;
                }

                if(lAccount.DateFormat != null)
                {
                    App.Api.SelectedDateFormat = mFormats.Find(x => x.ID == (int)lAccount.DateFormat.Value);
                }
                if(App.Api.SelectedDateFormat != null)
                {
                    lblDate.Text = App.Api.SelectedDateFormat.Name;
                }

                if(lAccount.Lang != null)
                {
                    App.Api.SelectedLanguage = mLanguages.Find(x => x.ID == (int)lAccount.Lang.Value);
                }
                if(App.Api.SelectedLanguage != null)
                {
                    lblLanguage.Text = App.Api.SelectedLanguage.Name;
                }

            }
            catch (Exception EX)
            {
                
            }
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        /// <summary>
        /// Returning true suppresses the default back handling. The page closes itself by popping
        /// the modal stack instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            return true;
        }

        private void Setting_Tapped(object sender, EventArgs e)
        {
            SettingsListPage lSettings;
            // Modes 0, 1 and 2 are the values LSettings_SettingChanged switches on. Any sender
            // other than the speed or date row gets the language list.
            if (sender == SpeedGrid)
                lSettings = new SettingsListPage(0,mDistances);
            else if(sender == DateGrid)
                lSettings = new SettingsListPage(1,mFormats);
            else
                lSettings = new SettingsListPage(2, mLanguages);
            // The handler is attached to each new list page, so every tap creates its own
            // subscription.
            lSettings.SettingChanged += LSettings_SettingChanged;
            Application.Current.MainPage.Navigation.PushModalAsync(lSettings);
        }
        private void LSettings_SettingChanged(int Mode, BaseModel Setting)
        {
            // For example, picking kph in the speed list arrives as Mode 0, which stores that item
            // in SelectedUnitSpeed and shows kph.
            switch(Mode)
            {
                case 0:
                    App.Api.SelectedUnitSpeed = Setting;
                    lblSpeed.Text = Setting.Name;
                    break;
                case 1:
                    App.Api.SelectedDateFormat = Setting;
                    lblDate.Text = Setting.Name;
                    break;
                // This branch covers mode 2, the language list.
                default:
                    App.Api.SelectedLanguage = Setting;
                    lblLanguage.Text = Setting.Name;
                    break;
            }
        }

        public event EventHandler PopupLoaded;
        private async void CMBlue_Clicked(object sender, EventArgs e)
        {

            AccountObj lAccount = App.Api.CurrentLogin;
            // This flag is set only when the selected language differs from the account's current
            // one. It decides which success message is shown.
            Boolean lLanguageChanged = false;
            if (App.Api.SelectedUnitSpeed != null)
            {
                // Only settings that have a selection are written. A null selection leaves the
                // account's existing value untouched.
                lAccount.DistanceUnits = (DistanceUnit)App.Api.SelectedUnitSpeed.ID;
            }

            if (App.Api.SelectedDateFormat != null)
            {
                lAccount.DateFormat = (DateFormat)App.Api.SelectedDateFormat.ID;
            }

            if (App.Api.SelectedLanguage != null)
            {
                // The comparison happens before assignment. For example, an account in English
                // with French selected sets the flag to true.
                if (lAccount.Lang != (Language)App.Api.SelectedLanguage.ID)
                    lLanguageChanged = true;
                lAccount.Lang = (Language)App.Api.SelectedLanguage.ID;
            }

            // On success, the language-change or saved message is shown and then the settings page
            // is popped. On failure, an alert is shown and the page stays open.
            if (await App.Api.UpdateAccount())
            {
                if (lLanguageChanged)
                    await Application.Current.MainPage.DisplayAlert("", lAccount.LangChangeText, lAccount.OKText);
                else
                    await Application.Current.MainPage.DisplayAlert("", lAccount.AccountSettingsSavedText, lAccount.OKText);
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
            else
                await Application.Current.MainPage.DisplayAlert("", lAccount.FailedSaveAccText, lAccount.OKText);
        }

    }
}

/*
 * Shows one labelled switch for each push notification type and saves the chosen set as a bitmask.
 * When the page is constructed it hides its navigation bar, wires up the menu icon, sets localized
 * texts and loads the storage cache into mCache. It then adds one grid row for each entry of
 * App.Api.PushSettings.types. Saving walks those rows in order, ORs together the Bit of each
 * toggled switch and sends the mask through SetPushSettings. After a successful save it writes
 * App.Api.PushSettings into the cache.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Xamarin.Forms.Xaml;
namespace DraroZo
{
    /// <summary>
    /// Value is a bitmask, and each PushModel in types owns the flag given by its Bit.
    /// </summary>
    public class PushSettingsModel
    {
        public List<PushModel> types
        {
            get;
            set;
        }
        public int Value
        {
            get;
            set;
        }
    }
    public class PushModel
    {
        public int Bit
        {
            get;
            set;
        }
        public string Desc
        {
            get;
            set;
        }
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PushSettingsPage : ContentPage
    {
        CacheModel mCache;
        public event EventHandler PopupLoaded;

        public PushSettingsPage()
        {
            InitializeComponent();
            On<iOS>().SetUseSafeArea(true);
            // LoadPage is async void, so the constructor returns before the cache loads and the
            // rows appear, and mCache stays null until then.
            LoadPage();
        }
        async void LoadPage()
        {
            TapGestureRecognizer lTap = new TapGestureRecognizer();
            AccountObj lAccount = App.Api.CurrentLogin;
            try
            {
            NavigationPage.SetHasNavigationBar(this, false);
                lTap.Tapped += Menu_Tapped;
                imgMenu.GestureRecognizers.Add(lTap);
                lblTitle.Text = lAccount.PushSettingsText;
                btnSave.Text = lAccount.SaveText;
                mCache = await App.Api.Storage.LoadFromStorage();


                foreach (PushModel lItem in App.Api.PushSettings.types)
                {
                    Grid lGrid = new Grid();
                    lGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    lGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) });

                    Label lTypeLabel = new Label { Text = lItem.Desc };
                    // A switch starts on when all of its Bit is set in Value: with Value 6, Bit 4
                    // gives 4 & 6 = 4 (on) and Bit 1 gives 0 (off).
                    Switch lTypeSwitch = new Switch { IsToggled = (lItem.Bit & App.Api.PushSettings.Value) == lItem.Bit };
                    lGrid.Children.Add(lTypeLabel);
                    lGrid.Children.Add(lTypeSwitch);
                    Grid.SetColumn(lTypeLabel, 0);
                    Grid.SetColumn(lTypeSwitch, 1);
                    PushStack.Children.Add(lGrid);
                }


            }
            catch (Exception ex)
            {
                // A failure stops the setup, leaving only the rows added before it.
                App.Api.ErrorHandler(ex.Message + " occurred while loading push settings", LogItemTypeEnum.General);
            }
        }
        protected override bool OnBackButtonPressed()
        {
            if (Application.Current.MainPage is HomePage)
            {
                ((HomePage)Application.Current.MainPage).Home();
            }
            // Returning true consumes the back press so the page is not popped; instead, the home
            // view is shown when the main page is a HomePage.
            return true;
        }

        void Menu_Tapped(object sender, EventArgs e)
        {
            if (Application.Current.MainPage is HomePage)
            {
                ((HomePage)Application.Current.MainPage).IsPresented = true;
            }
        }
        async void btnSave_Clicked(object sender, EventArgs e)
        {
            AccountObj lAccount = App.Api.CurrentLogin;
            int lValue = 0;
            // lCounter indexes types by switch order, which lines up because LoadPage added one
            // switch per type in the same order.
            int lCounter = 0;
            foreach (View lView in PushStack.Children)
            {

                foreach (View v in ((Grid)lView).Children)
                {
                    if (v is Switch)
                    {
                        if (((Switch)v).IsToggled)
                            lValue = lValue | App.Api.PushSettings.types[lCounter].Bit;
                        lCounter++;

                    }
                }
            }

            if (await App.Api.SetPushSettings(lValue))
            {
                await DisplayAlert("", "Settings Saved", lAccount.OKText);
                // The cache is updated only after the server accepts the new value, so a failed
                // save leaves the local copy unchanged; so does a cache that failed to load.
                if (mCache != null)
                {
                    mCache.Push = App.Api.PushSettings;
                    await App.Api.Storage.SaveToStorage(mCache);
                }
            }

        }
    }
}

/*
 * Settings page, shown modally, that loads the cached settings from storage, fills the timeout
 * picker from them, and writes a newly chosen timeout to both the live API and storage. The
 * mLoading flag stays true until loading has finished, so the selection made during loading is not
 * saved back as if the user had changed it. If any loading step throws, the flag never clears and
 * later picker changes go unsaved. The back icon pops this page, and the two log buttons push a
 * log page on top of it.
 */
using GalaSoft.MvvmLight.Ioc;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppSettingsPage : ContentPage
    {
        CacheModel mCache = null;
        /// <summary>
        /// Cleared only as the last step of a load that succeeded; the change handlers check it
        /// before writing anything.
        /// </summary>
        bool mLoading = true;
        bool mIsRunning = true;

        public AppSettingsPage()
        {
            InitializeComponent();
            // LoadPage is async void, so the constructor returns before the cache is loaded and
            // the picker is filled.
            LoadPage();
        }

        private async void LoadPage()
        {
            TapGestureRecognizer tapGestureRecognizerBack = new TapGestureRecognizer();

            try
            {
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

                tapGestureRecognizerBack.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(tapGestureRecognizerBack);

                // FromStream takes a factory, so the Base64 text is decoded again each time the
                // image opens the stream.
                imgBack.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));

                mCache = await App.Api.Storage.LoadFromStorage();

                cmbTimeout.ItemsSource = App.AvailableTimeouts;
                // FindIndex gives -1 when no timeout matches the cached value, which leaves the
                // picker with nothing selected.
                cmbTimeout.SelectedIndex = App.AvailableTimeouts.FindIndex(x => x.ID == mCache.Timeout);

                mLoading = false;
            }
            catch (Exception) { }
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            App.Current.MainPage.Navigation.PopModalAsync();
        }

        private async void cmbTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mLoading && cmbTimeout.SelectedItem is FloatModel)
            {
                FloatModel item = (FloatModel)cmbTimeout.SelectedItem;
                // The timeout is applied before the save, so it takes effect even when saving
                // fails.
                App.Api.ApiTimeout = item.ID;
                try
                {
                    // mCache is set here, because mLoading clears only after the load has read
                    // mCache.Timeout without throwing.
                    mCache.Timeout = item.ID;

                    await App.Api.Storage.SaveToStorage(mCache);
                }
                catch (Exception ex)
                {
                    App.Api.ErrorHandler(ex.Message + " occurred while saving the timeout", LogItemTypeEnum.General);
                }
            }
        }

        private async void ChkEngineer_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                if (!mLoading)
                {
                    await App.Api.Storage.SaveToStorage(mCache);
                }
            }
            catch (Exception) { }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {

        }

        private void ContentPage_Disappearing(object sender, EventArgs e)
        {
            mIsRunning = false;
        }

        private async void ErrorLog_Clicked(object sender, EventArgs e)
        {
            await App.Current.MainPage.Navigation.PushModalAsync(new LogPage(LogTypeEnum.ErrorLog));
        }

        private async void CallLog_Clicked(object sender, EventArgs e)
        {
            await App.Current.MainPage.Navigation.PushModalAsync(new LogPage(LogTypeEnum.CallLog));
        }
    }
}

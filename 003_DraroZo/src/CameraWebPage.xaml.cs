using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraWebPage : ContentPage
    {
        public CameraWebPage(string Url)
        {
            InitializeComponent();
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            LoadPage(Url);
        }

        /// <summary>
        /// The stream the map asked for shows at once; the channel list fills in when the
        /// device's cameras have been fetched.
        /// </summary>
        async void LoadPage(string Url)
        {
            TapGestureRecognizer lTap = new TapGestureRecognizer();
            try
            {
                lTap.Tapped += Back_Tapped;
                imgBack.GestureRecognizers.Add(lTap);
                imgBack.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.BackBase64)));
                ShowStream(Url);

                if (await App.Api.GetDeviceCameras())
                {
                    lblTitle.Text = App.Api.SelectedDevice.Name;
                    cmbChannels.ItemsSource = App.Api.SelectedDevice.Camera.Channels;
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while loading cameras", LogItemTypeEnum.General);
            }
        }

        void ShowStream(string Url)
        {
            webCamera.UrlSource = Url;
            webCamera.Source = Url;
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            App.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            App.Current.MainPage.Navigation.PopModalAsync();
            return true;
        }

        /// <summary>
        /// The chosen channel's stream is started first; its URL is asked for only once the
        /// server has started it, and the page keeps the old stream when either step fails.
        /// </summary>
        async void cmbChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChannelModel lChannel = cmbChannels.SelectedItem as ChannelModel;
            string lUrl;
            if (lChannel == null)
                return;
            try
            {
                Loading.IsRunning = true;
                if (await App.Api.StartCameraStream(lChannel.CamID))
                {
                    lUrl = await App.Api.GetStreamUrl(lChannel.CamID);
                    if (!string.IsNullOrEmpty(lUrl))
                        ShowStream(lUrl);
                }
            }
            catch (Exception ex)
            {
                App.Api.ErrorHandler(ex.Message + " occurred while starting camera stream", LogItemTypeEnum.General);
            }
            finally
            {
                Loading.IsRunning = false;
            }
        }
    }
}

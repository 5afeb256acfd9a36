/*
 * Runs the login screen. On construction LoadPage reads cached settings, fills in defaults for a
 * missing timeout, API URL or device UID, then either logs in automatically with the saved account
 * or shows the login form. Login calls App.Api.Login and, on success and once tracking starts,
 * replaces the app's main page with HomePage; otherwise it shows an error. A fast burst of taps on
 * the logo opens ServerUrlPage, whose OK handler stores a new API URL. The handlers share mCache,
 * which is persisted through App.Api.Storage.
 */
using OneSignalSDK.Xamarin;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using GalaSoft.MvvmLight.Messaging;
using System.Security.Cryptography;

namespace DraroZo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : ContentPage
    {
        HomePage mMapPage = null;
        /// <summary>
        /// Number of logo taps that each came within 500 ms of the previous one.
        /// </summary>
        int mCount=0;
        /// <summary>
        /// Loaded by LoadPage; Popup_PopupClosed and Clear_Clicked use it without reloading, so
        /// they depend on LoadPage having set it.
        /// </summary>
        CacheModel mCache;

        /// <summary>
        /// Stops CMBlack_Clicked from starting a second login while one runs; Login clears it in
        /// its finally block.
        /// </summary>
        bool mLoggingIn;
        public MainPage(bool SuspendAutoLogin=false)
		{
            
            InitializeComponent();
            this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
            LoadPage(SuspendAutoLogin);
        }

        /// <summary>
        /// Returning true swallows the hardware back button, so the user cannot leave the login
        /// screen this way.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        /// <summary>
        /// Time of the previous logo tap, compared against in LTap_Tapped.
        /// </summary>
        private DateTime mTappedAt = DateTime.Now;
        private async void LoadPage(bool SuspendAutoLogin)
        {
            var lTap = new TapGestureRecognizer();
            // Set whenever a default is written into the cache, so the cache is saved once at the
            // end instead of after each change.
            bool lSave = false;
            try
            {
                webLogin.IsEnabled = false;
                LoadGif();

                // When auto login is suspended the form is shown at once, before storage is read.
                if (SuspendAutoLogin==true)
                {
                    Loading.IsRunning = false;
                    SplashGrid.IsVisible = false;
                    MainGrid.IsVisible = true;
                }

                mCache = await App.Api.Storage.LoadFromStorage();
                if (App.isSyneDor==true)
                {
                    lblRegister.IsVisible = true;
                    lblForgotPassword.IsVisible = true;
                }
                else
                {
                    lblRegister.IsVisible = false;
                    lblForgotPassword.IsVisible = false;
                }
                if (mCache.Logins==null)
                {
                    mCache.Logins = new List<LoginDetails>();
                }
                lTap.Tapped += LTap_Tapped;
                imgLogo.GestureRecognizers.Add(lTap);
                // A positive cached timeout overrides the API's value; zero or less is replaced by
                // the API's current timeout. For example, a cached 0 with an API value of 30
                // leaves the cache at 30, marked for saving.
                if (mCache.Timeout > 0)
                    App.Api.ApiTimeout = mCache.Timeout;
                else
                {
                    mCache.Timeout = App.Api.ApiTimeout;
                    lSave = true;
                }
               
                App.Instance.MapIconZoom = 1;
                

                // Same rule for the URL: a null or empty cached URL takes the API's value,
                // otherwise the cached one is pushed into the API.
                if (String.IsNullOrEmpty(mCache.ApiUrl))
                {
                    mCache.ApiUrl = App.Api.ApiUrl;
                    lSave = true;
                }
                else
                    App.Api.ApiUrl = mCache.ApiUrl;

                // The serial number is set only while it is still null; the UID is created once
                // and stored, so later launches reuse it.
                if (ApiAccess.SerialNo==null)
                {
                    if (String.IsNullOrEmpty(mCache.UID))
                    {
                        mCache.UID = GenerateUID();
                        lSave = true;
                    }
                    ApiAccess.SerialNo = mCache.UID;
                }

                if (mMapPage!=null)
                {
                    mMapPage = null;
                }


                if (mCache.Account != null)
                {
                    chkLogin.IsToggled = true;
                    chkAutoLogin.IsToggled = mCache.AutoLogin;
                    txtAccount.Text = mCache.Account.Username;
                    txtPassword.Text = mCache.Account.Password;

                    // Login is awaited here, and its finally block reveals the form if the login
                    // does not move on.
                    if (mCache.AutoLogin && SuspendAutoLogin==false)
                    {
                        await Login(txtAccount.Text, txtPassword.Text, chkLogin.IsToggled, chkAutoLogin.IsToggled);
                    }
                    else
                    {
                        Loading.IsRunning = false;
                        SplashGrid.IsVisible = false;
                        MainGrid.IsVisible = true;
                    }
                }
                else
                {
                    chkLogin.IsToggled = false;
                    chkAutoLogin.IsToggled = false;
                    Loading.IsRunning = false;
                    SplashGrid.IsVisible = false;
                    MainGrid.IsVisible = true;
                }
                

                if (lSave==true)
                {
                    await App.Api.Storage.SaveToStorage(mCache);
                }
            }
            catch (Exception eR)
            {
                // On any failure the form is shown so the splash spinner does not keep running.
                Loading.IsRunning = false;
                SplashGrid.IsVisible = false;
                MainGrid.IsVisible = true;
            }
            // Placed after the try/catch, so push setup runs whether or not loading succeeded.
            OneSignalSDK.Xamarin.OneSignal.Default.Initialize(App.OneSignalAppID);
            // Prompt iOS users for Push Notification permissions
            OneSignal.Default.PromptForPushNotificationsWithUserResponse();
        }

        private void LoadGif()
        {
            try
            {
                // If no platform service is registered the web view stays disabled and empty.
                var lIContent = DependencyService.Get<IContent>();
                if (lIContent != null)
                {

                    var lSource = new HtmlWebViewSource();
                    // The platform's content location is the base for resolving relative
                    // references inside the login HTML.
                    lSource.BaseUrl = lIContent.ContentLocation();

                    String lHtml = App.Api.LoginHtml;
                    webLogin.HtmlContent = (lHtml);
                    lSource.Html = lHtml;
                    webLogin.Source = lSource;
                }
            }
            catch (Exception eR)
            {
                
            }
        }

        private string GenerateUID()
        {
            // Hashes a new GUID string with MD5 and writes each of the 16 bytes as two lowercase
            // hex digits, giving 32 characters; if hashing throws, it returns an empty string.
            string lRet = "";
            try
            {
                string uid = Guid.NewGuid().ToString();
                MD5 m = System.Security.Cryptography.MD5.Create();
                byte[] b = System.Text.Encoding.ASCII.GetBytes(uid);
                b = m.ComputeHash(b);

                for (int n = 0; n < b.Length; n++)
                {
                    lRet += b[n].ToString("x2");
                }
            }
            catch
            {

            }
            
            return lRet;
        }

        private void LTap_Tapped(object sender, EventArgs e)
        {

            try
            {
                // A gap over 500 ms resets the count to 0 and each quicker tap adds one, so the
                // first tap of a burst gives 0 and the eighth fast tap gives 7, which opens the
                // page.
                if (DateTime.Now.Subtract(mTappedAt).TotalMilliseconds > 500)
                {
                    mCount = 0;
                }
                else
                {
                    mCount++;
                }

                if (mCount > 6)
                {
                    // Reset so the next burst has to start over.
                    mCount = 0;

                    ServerUrlPage lPage = new ServerUrlPage();
                    lPage.OK += LPage_OK;
                    App.Current.MainPage.Navigation.PushModalAsync(lPage);
                }
                mTappedAt = DateTime.Now;
            }
            catch (Exception eR)
            {

            }
        }

        private async void LPage_OK(object sender, EventArgs e)
        {
            String lUrl = ((ServerUrlPage)sender).ServerUrl;
            try
            {
                // The cache is read again before the change, so the freshly stored fields are
                // saved back along with the new URL, which goes to both the live API and the
                // cache.
                mCache = await App.Api.Storage.LoadFromStorage();
                App.Api.ApiUrl = lUrl;
                mCache.ApiUrl = lUrl;
                await App.Api.Storage.SaveToStorage(mCache);

            }
            catch (Exception eR)
            {

            }
        }

        /// <summary>
        /// Sets the same URL as LPage_OK but writes through the in-memory cache without reloading
        /// it.
        /// </summary>
        private async void Popup_PopupClosed(object sender, EntryPopupClosedArgs e)
        {
            try
            {
                App.Api.ApiUrl = e.Text;
                mCache.ApiUrl = e.Text;
                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception eR)
            {

            }
        }

        private async void CMBlack_Clicked(object sender, EventArgs e)
        {
            if (mLoggingIn==false)
            {
                mLoggingIn = true;
                await Login(txtAccount.Text, txtPassword.Text, chkLogin.IsToggled, chkAutoLogin.IsToggled);

            }
        }

        private async Task Login(String Account,String Password,bool RememberMe=false,bool AutoLogin=false)
        {
            try
            {
                Loading.IsVisible = true;
                
                Loading.IsRunning = true;
                lblError.IsVisible = false;
                var lResult = await App.Api.Login(Account, Password, RememberMe, AutoLogin);
                if (lResult == LoginResult.Success)
                {
                    // The home page replaces this page only when tracking starts; otherwise the
                    // form stays as it is.
                    if (await App.Api.StartTracking(true))
                    {


                        mMapPage = new HomePage();
                        App.Current.MainPage = mMapPage;
                    }
                }
                else
                {
                    // Only a network result gets the network message; any other failed result
                    // reports invalid details.
                    if (lResult == LoginResult.Network)
                    {
                        lblError.Text = "Unable to reach server. Please check your network settings.";
                    }
                    else
                    {
                        lblError.Text = "Invalid login details";
                    }
                    lblError.IsVisible = true;
                }
            }
            catch (Exception eR)
            {
                lblError.Text = eR.Message;
                lblError.IsVisible = true;

            }
            finally
            {
                // Runs on every path, even after MainPage has been replaced: shows the form, stops
                // the spinner and releases the re-entry guard.
                SplashGrid.IsVisible = false;
                MainGrid.IsVisible = true;
                Loading.IsVisible = false;
                Loading.IsRunning = false;
                mLoggingIn = false;
            }
        }

        private async void ContentPage_Appearing(object sender, EventArgs e)
        {

        }

        private async void Clear_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Empties the saved login list and writes the cache back at once.
                mCache.Logins.Clear();
                await App.Api.Storage.SaveToStorage(mCache);
            }
            catch (Exception er)
            {

            }

        }

        private async void RegisterAccount_Tapped(object sender, EventArgs e)
        {
                // The page name and the IsMobile=True query are appended directly to PanelUrl.
                await App.Api.OpenBrowser(App.Api.PanelUrl + "RegisterAccount?IsMobile=True");
        }

        private async void ForgotPassword_Tapped(object sender, EventArgs e)
        {
                await App.Api.OpenBrowser(App.Api.PanelUrl + "ForgotPasswordPage?IsMobile=True");
        }
    }
}

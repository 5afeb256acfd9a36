/*
 * Wraps a JSON web API for a device-tracking mobile app. Each request builds a fresh HttpClient
 * through PrepareRequest against mApiUrl, adds the session and account values of the logged-in
 * AccountObj to a relative query string, records the call with LogCall, and parses the JSON body
 * with Newtonsoft.Json. Login must succeed first: it fills mLogin, creates the Devices collection
 * and registers the push identity, and almost every other request reads mLogin.SessionID and
 * AccountID. GetDevices takes a new SessionID from each response and merges devices into Devices,
 * and StartTracking repeats it on a five-second timer until Logout clears mLogin. Failures are
 * caught and reported through ErrorHandler, which raises DebugMessage and fills ErrorLog, so
 * callers get false or null rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Newtonsoft.Json;
using OneSignalSDK.Xamarin;

namespace DraroZo
{
    /// <summary>
    /// One instance holds the whole client session: the login, the device list, the selected
    /// device, fences and push settings live here and are read and replaced by the request methods
    /// as well as by the tracking timer started in StartTracking.
    /// </summary>
    public class ApiAccess
    {
        #region public methods
        /// <summary>
        /// Sets the base address from WebHelpers.DefaultUrl and creates the StorageModel used by
        /// Login, then hooks the push SDK; the push setup is last so that any failure there cannot
        /// leave the address or storage unset.
        /// </summary>
        public ApiAccess()
        {
            mApiUrl = new Uri(WebHelpers.DefaultUrl);

            Storage = new StorageModel();
            
            // Exceptions from the push SDK are swallowed here, so the object is still built and
            // usable when push is unavailable; mOneSignalID then stays empty.
            try
            {
                // Subscribing before the first SetPushInfo means a subscription change arriving
                // after that read still refreshes mOneSignalID.
                OneSignalSDK.Xamarin.OneSignal.Default.PushSubscriptionStateChanged += Default_PushSubscriptionStateChanged;
                SetPushInfo();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Push info       
        /// <summary>
        /// Copies the push token and user id only when they are non-empty, so earlier values
        /// survive a state with blank fields. It then rebuilds mOneSignalID as userId|token|appId,
        /// with each missing part as empty text. Example: userId "u1", no token, app id "a1" gives
        /// "u1||a1". This combined string is what Login and SetPushSettings send as PushToken.
        /// </summary>
        private void SetPushInfo()
        {
            if (OneSignal.Default.PushSubscriptionState != null && !string.IsNullOrEmpty(OneSignal.Default.PushSubscriptionState.pushToken))
            {
                PlayerToken = OneSignal.Default.PushSubscriptionState.pushToken;
            }

            if (OneSignal.Default.PushSubscriptionState != null && !string.IsNullOrEmpty(OneSignal.Default.PushSubscriptionState.userId))
            {
                PlayerUserID = OneSignal.Default.PushSubscriptionState.userId;
            }

            mOneSignalID = (PlayerUserID != null ? PlayerUserID : "") + "|" + (PlayerToken != null ? PlayerToken : "") + "|" + (App.OneSignalAppID != null ? App.OneSignalAppID : "");
        }

        /// <summary>
        /// Both the current and previous states are ignored; the handler simply re-reads the SDK's
        /// current state through SetPushInfo.
        /// </summary>
        private void Default_PushSubscriptionStateChanged(OneSignalSDK.Xamarin.Core.PushSubscriptionState current, OneSignalSDK.Xamarin.Core.PushSubscriptionState previous)
        {
            SetPushInfo();
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Base address for every HttpClient from PrepareRequest and the prefix written into
        /// CallLog entries.
        /// </summary>
        private Uri mApiUrl;
        /// <summary>
        /// Filled on the first read of PanelUrl and kept after that, so later changes to the
        /// address do not affect it.
        /// </summary>
        private Uri mPanelUrl;
        /// <summary>
        /// Combined push identity built by SetPushInfo or IdsAvailable; empty until push state has
        /// been read.
        /// </summary>
        private string mOneSignalID = "";
        /// <summary>
        /// The logged-in account; null before Login succeeds, after a failed Login and after
        /// Logout. Most request methods dereference it to build their query string.
        /// </summary>
        private AccountObj mLogin;
        /// <summary>
        /// Cache behind AllDevices; set back to null by Logout so the next read rebuilds it.
        /// </summary>
        private ObservableCollection<CMDevice> mAllDevices;
        private List<AppUserLocations> mOtherUsers;
        /// <summary>
        /// Used as the Timeout of each HttpClient that PrepareRequest creates.
        /// </summary>
        private System.TimeSpan mTimeout = System.TimeSpan.FromSeconds(10);
        /// <summary>
        /// Entries appended by ErrorHandler; exposed live through ErrorLog.
        /// </summary>
        private List<LogModel> mErrorLog = new List<LogModel>();
        /// <summary>
        /// Entries appended by LogCall; exposed live through CallLog.
        /// </summary>
        private List<LogModel> mCallLog = new List<LogModel>();
        /// <summary>
        /// Static, so the value is shared by every ApiAccess instance.
        /// </summary>
        private static string sResourceSource;
        #endregion


        #region Public Fields
        public string PanelUrl
        {
            get
            {
                if (mPanelUrl == null)
                {
                    var Url = ApiUrl.Substring(0, ApiUrl.TrimEnd("/".ToCharArray()).LastIndexOf("/")) + "/tracking/";
                    mPanelUrl = new Uri(Url);
                }

                return mPanelUrl.ToString();
            }
        }

        public string LoginHtml { get; set; }

        /// <summary>
        /// Expressed in seconds. Assigning a different value replaces mTimeout; clients already
        /// created keep their old timeout, but each request builds a new client, so the next call
        /// uses the new value.
        /// </summary>
        public double ApiTimeout
        {
            get
            {
                return mTimeout.TotalSeconds;
            }
            set
            {
                if (value != mTimeout.TotalSeconds)
                {
                    mTimeout = System.TimeSpan.FromSeconds(value);

                }
            }
        }

        /// <summary>
        /// Every read rebuilds mApiUrl from WebHelpers.DefaultUrl, so after any read the requests
        /// prepared by PrepareRequest use that address, whatever was assigned through the setter
        /// before.
        /// </summary>
        public string ApiUrl
        {
            get
            {
                mApiUrl = new Uri(WebHelpers.DefaultUrl);

                return mApiUrl.ToString();
            }
            set
            {
                // Null or empty values are ignored, leaving the current address in place; a
                // non-empty value that is not an absolute URI makes the Uri constructor throw.
                if (!string.IsNullOrEmpty(value))
                {
                    mApiUrl = new Uri(value);
                }
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers see new entries as ErrorHandler adds
        /// them and lose them when ClearErrorLog runs.
        /// </summary>
        public List<LogModel> ErrorLog
        {
            get { return mErrorLog; }
        }

        /// <summary>
        /// Live list of the calls recorded by LogCall; ClearCallLog empties it.
        /// </summary>
        public List<LogModel> CallLog
        {
            get { return mCallLog; }
        }
        #endregion

        #region OneSignal event handlers
        /// <summary>
        /// callback for push notification setup, provides userId and pushToken
        /// we update those fields to be used for POST requests
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="pushToken"></param>
        private void IdsAvailable(string userID, string pushToken)
        {
            // Unlike SetPushInfo, both values are assigned even when null or empty, then the same
            // userId|token|appId string is rebuilt.
            PlayerUserID = userID;
            PlayerToken = pushToken;
            mOneSignalID = (PlayerUserID != null ? PlayerUserID : "") + "|" + (PlayerToken != null ? PlayerToken : "") + "|" + (App.OneSignalAppID != null ? App.OneSignalAppID : "");
        }
        #endregion

        #region Settings
        public static double VersionNo { get; set; }
        /// <summary>
        /// OS.ToString() is sent as DevType when the push identity is registered in Login and
        /// SetPushSettings.
        /// </summary>
        public static OSTypeEnum OS { get; set; }
        public static bool ForceAPIUrl { get; set; }
        public static bool EditFences { get; set; }
        public Coordinates MapPosition { get; set; }

        /// <summary>
        /// Static wrapper over sResourceSource with no extra logic in either accessor.
        /// </summary>
        public static string ResourceSource
        {
            get
            {
                return sResourceSource;
            }
            set
            {
                 sResourceSource = value;
            }
        }

        /// <summary>
        /// Sent as Serial by Login, GetOtherUsers, GetDevices, the push calls and the friendly-name
        /// calls, so it should be set before any of them run.
        /// </summary>
        public static string SerialNo { get; set; }
        public static bool LocationAllowed { get; set; }
        /// <summary>
        /// Receives each error text from ErrorHandler and an empty string from ClearError, so one
        /// subscriber can both show and hide a status message.
        /// </summary>
        public event DebugMessageHandler DebugMessage;
        /// <summary>
        /// Raised by GetOtherUsers after a successful response, with the same list that OtherUsers
        /// exposes.
        /// </summary>
        public event OtherUsersHandler OtherUsersUpdated;
        /// <summary>
        /// Raised by GetDeviceCameras when a known camera channel's status changes, with the
        /// channel's CamID and a flag.
        /// </summary>
        public event StreamAvailableHandler StreamAvailable;
        /// <summary>
        /// Raised by GetFences with the new list before the Fences property is assigned.
        /// </summary>
        public event FencesUpdatedHandler FencesUpdated;
        /// <summary>
        /// Replaced by every GetFences call, and set to null when that call fails.
        /// </summary>
        public List<Fence> Fences { get; set; }
        public List<FenceBreach> FenceAlerts { get; set; }

        /// <summary>
        /// Posts an empty body asking for a camera view address for SelectedDevice and returns the
        /// JSON string from the response. With no selected device no request is sent and null is
        /// returned; errors are swallowed without ErrorHandler, so failure is seen only as null.
        /// </summary>
        public async Task<string> StreamUrl()
        {
            string lResult = null;
            HttpResponseMessage lResponse = null;

            HttpClient lRequest = PrepareRequest();

            try
            {
                if (SelectedDevice != null)
                {
                    var message = "api/MobileApp/RequestCameraViewURL?AccountID=" + mLogin.AccountID.ToString() + "&SessionID=" + mLogin.SessionID +
                        "&AssetID=" + SelectedDevice.dbID.ToString();

                    LogCall(message, false);
                    lResponse = await lRequest.PostAsync(message, new StringContent(""));
                }

                // lResponse stays null when no device was selected, so this check also covers that
                // case.
                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(await lResponse.Content.ReadAsStringAsync());
                }
            }
            catch (Exception e)
            {
            }
            return lResult;
        }

        public ObservableCollection<CMDevice> Devices { get; set; }

        /// <summary>
        /// Built once: a sentinel device with dbID -1 named "All" comes first, followed by the
        /// items that were in Devices at that moment. Devices added later by GetDevices are not
        /// copied in; Logout clears the cache so the next login rebuilds it.
        /// </summary>
        public ObservableCollection<CMDevice> AllDevices
        {
            get
            {
                if (mAllDevices == null)
                {
                    mAllDevices = new ObservableCollection<CMDevice>();
                    mAllDevices.Add(new CMDevice() { dbID = -1, Name = "All" });

                    foreach (var item in Devices)
                    {
                        mAllDevices.Add(item);
                    }
                }

                return mAllDevices;
            }
        }

        public List<Commands> ActiveCommands { get; set; }
        public CMDevice SelectedDevice { get; set; }
        /// <summary>
        /// Last list from a successful GetOtherUsers; null until the first success.
        /// </summary>
        public List<AppUserLocations> OtherUsers => mOtherUsers;

        public BaseModel SelectedUnitSpeed { get; set; }
        public BaseModel SelectedDateFormat { get; set; }
        public BaseModel SelectedLanguage { get; set; }
        public StorageModel Storage { get; set; }

        public string PlayerUserID { get; set; }
        public string PlayerToken { get; set; }
        /// <summary>
        /// Read-only view of mLogin; callers edit its fields before calling UpdateAccount, which
        /// posts the whole object.
        /// </summary>
        public AccountObj CurrentLogin => mLogin;


        public IBle BleAdvertising { get; set; }    //get it where required rather than use app method activity!
        #endregion

        #region Login
        /// <summary>
        /// Returns Invalid when the server answers with a non-success status and Success once the
        /// account parses. Any exception turns the result into Network, including one raised after
        /// Success was set, for example from storage or the push token update. Only
        /// HttpRequestException also reports a message through ErrorHandler.
        /// </summary>
        public async Task<LoginResult> Login(string Username, string Password, bool RememberMe = false, bool AutoLogin = false)
        {
            LoginResult lResult = LoginResult.Invalid;

            HttpClient lRequest = PrepareRequest();
            CacheModel lCache;
            try
            {
                ClearError();
                // Cleared first so a failed login leaves no earlier session for the other requests
                // to use.
                mLogin = null;

                // Username and password are URI-escaped so characters such as & or spaces cannot
                // split the query; null becomes empty text. The copy written to the call log
                // replaces the password with ***.
                var message = "api/MobileApp/Login?AccountName=" + Uri.EscapeDataString(Username ?? "") + "&AccountPassword=" + Uri.EscapeDataString(Password ?? "") + "&Serial=" + SerialNo;

                LogCall("api/MobileApp/Login?AccountName=" + Username + "&AccountPassword=***&Serial=" + SerialNo);
                var lResponse = await lRequest.GetAsync(message);

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    var lMessage = await lResponse.Content.ReadAsStringAsync();
                    mLogin = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountObj>(lMessage);
                    // A fresh, empty collection that GetDevices merges into; GetDevices needs it
                    // to exist.
                    Devices = new ObservableCollection<CMDevice>();

                    lResult = LoginResult.Success;

                    // The cache is loaded, changed for this login and saved at the end, so the
                    // stored cache reflects this login's choices.
                    lCache = await Storage.LoadFromStorage();
                    lCache.AutoLogin = AutoLogin;

                    // With RememberMe the account is stored and the credentials are kept per
                    // username: a name already present has its entry updated rather than a second
                    // one added. Without it the stored account is dropped and every entry for this
                    // username removed; when Logins is null the removal is skipped.
                    if (RememberMe)
                    {
                        lCache.Account = mLogin;

                        if (lCache.Logins == null)
                        {
                            lCache.Logins = new List<LoginDetails>();    //First time added
                        }

                        var existingLogin = lCache.Logins.Find(x => x.Username == Username);
                        if (existingLogin == null)
                        {
                            lCache.Logins.Add(new LoginDetails(Username, Password));
                        }
                        else
                        {
                            existingLogin.Username = Username;
                            existingLogin.Password = Password;
                        }

                    }
                    else
                    {
                        lCache.Account = null;
                        lCache.Logins?.RemoveAll(x => x.Username == Username);
                    }

                    // The forgot-password address from the account is copied into the cache on
                    // every successful login.
                    lCache.ForgotPasswordUrl = mLogin.ForgotPasswordUrl;
                    // Push settings come from the cache. If the cache has none they are fetched
                    // from the server and stored in the cache; if that fails too an empty model
                    // with an empty types list is used, so later code can enumerate it.
                    PushSettings = lCache.Push;
                    if (PushSettings == null) //Should never happen - but just in case
                    {
                        if (await GetPushSettings()) lCache.Push = PushSettings;
                        else
                        {
                            PushSettings = new PushSettingsModel();
                            PushSettings.types = new List<PushModel>();
                        }
                    }

                    // Refreshes mOneSignalID from the push SDK before it is sent below.
                    SetPushInfo();  //Ensure push token is set correctly...

                    //Set push token to new Push Token just in case it changed :-)
                    message = "api/MobileApp/UpdatePushTokenV2?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Serial=" + SerialNo +
                        "&PushToken=" + mOneSignalID +
                        "&DevType=" + OS.ToString();

                    // Registers the combined push identity and the OS type under the new session.
                    // The response is not read, so a refused registration does not change the
                    // login result unless the request throws.
                    LogCall(message, false);
                    lResponse = await lRequest.PostAsync(message, new StringContent(""));

                    // The on and off labels from the account are published through App for use
                    // elsewhere in the app.
                    App.On = mLogin.OnText;
                    App.Off = mLogin.OffText;

                    await Storage.SaveToStorage(lCache);
                }

            }
            catch (HttpRequestException e)
            {
                lResult = LoginResult.Network;
                ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
            }
            catch (Exception e)
            {
                lResult = LoginResult.Network;
            }

            return lResult;
        }

        /// <summary>
        /// Works locally only: clears the login, the device collections and the selection. The
        /// tracking timer in StartTracking sees the null login on its next tick and stops, and
        /// nothing is sent to the server.
        /// </summary>
        public bool Logout()
        {
            bool lResult = false;

            try
            {
                mLogin = null;
                mAllDevices = null;
                Devices = null;
                SelectedDevice = null;
                
                lResult = true;
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to log out");
            }

            return lResult;
        }
        #endregion

        #region Device info
        /// <summary>
        /// Posts an empty body with the device's dbID and the Arm flag in the query string and
        /// returns the JSON boolean from the server. False is returned on a non-success status or
        /// any exception.
        /// </summary>
        public async Task<bool> ArmDevice(int Device, bool Arm)
        {
            bool lResult = false;

            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage;
            StringContent lContent;

            ArmRequest lData = new ArmRequest();

            try
            {
                ClearError();
                lData.AccountID = mLogin.AccountID;
                lData.SessionID = mLogin.SessionID;
                lData.DBID = Device;
                lData.Arm = Arm;

                lContent = new StringContent("");

                // Arm.ToString() gives "True" or "False" in the query.
                var message = "api/MobileApp/ArmDevice?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&DBID=" + Device.ToString() +
                    "&Arm=" + Arm.ToString();

                LogCall(message, false);
                lResponse = await lRequest.PostAsync(message, lContent);


                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                // A network failure is reported with the account's FailToComText when logged in,
                // otherwise with the generic text; the other request methods repeat this pattern.
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to arm");
            }

            return lResult;
        }

        /// <summary>
        /// Stores the parsed array on Device.History rather than returning it; the result is true
        /// only when this call set it.
        /// </summary>
        public async Task<bool> History(CMDevice Device, DateTime HistoryDate)
        {
            HttpClient lRequest = PrepareRequest();

            try
            {
                // Cleared before the request so a failed call cannot leave the previous day's
                // history looking like a success.
                Device.History = null;
                ClearError();

                // The date is sent as yyyy-MM-dd, so only the date part of HistoryDate matters.
                var message = "api/MobileApp/GetHistory?SessionID=" + mLogin.SessionID +
                    "&AccountID=" + mLogin.AccountID.ToString() +
                    "&DevicedbId=" + Device.dbID.ToString() +
                    "&Date=" + HistoryDate.ToString("yyyy-MM-dd");

                LogCall(message);
                var lResponse = await lRequest.GetAsync(message);


                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    var lMessage = await lResponse.Content.ReadAsStringAsync();
                    Device.History = Newtonsoft.Json.JsonConvert.DeserializeObject<Data[]>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get device history");
            }

            return Device.History != null;
        }
        #endregion

        /// <summary>
        /// Sends the current location, or 0,0 when none is known, and stores the returned list in
        /// mOtherUsers. mOtherUsers is only replaced on success, so after an earlier success this
        /// returns true even when the current request fails.
        /// </summary>
        public async Task<bool> GetOtherUsers()
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage;
            Coordinates lLocation;
            double lLat = 0;
            double lLon = 0;

            try
            {
                ClearError();
                lLocation = App.Instance.CurrentLocation;
                if (lLocation != null)
                {
                    lLat = lLocation.Latitude;
                    lLon = lLocation.Longitude;
                }

                // Coordinates use the invariant culture, so the decimal separator is always "."
                // whatever the device language; 51.5 is sent as 51.5, not 51,5.
                var message = "api/MobileApp/GetOtherUsers?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&Serial=" + SerialNo +
                    "&Lat=" + lLat.ToString(CultureInfo.InvariantCulture) +
                    "&Lon=" + lLon.ToString(CultureInfo.InvariantCulture);

                // The UserLocations log type keeps only the latest call and the latest error of
                // this kind in the logs, since this runs on every timer tick.
                LogCall(message, LogType: LogItemTypeEnum.UserLocations);
                lResponse = await lRequest.GetAsync(message);

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    mOtherUsers = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AppUserLocations>>(lMessage);

                    if (OtherUsersUpdated != null)
                    {
                        OtherUsersUpdated(mOtherUsers);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again", LogItemTypeEnum.UserLocations);
                else ErrorHandler(mLogin.FailToComText, LogItemTypeEnum.UserLocations);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get other users", LogItemTypeEnum.UserLocations);
            }

            return mOtherUsers != null;
        }

        /// <summary>
        /// Copies the editable fields of Device into a DeviceSettings object sent as the JSON body,
        /// with the device id in the query string, and returns the server's JSON boolean.
        /// </summary>
        public async Task<bool> UpdateDevice(CMDevice Device)
        {
            bool lResult = false;

            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage;
            StringContent lContent;

            DeviceSettings lData = new DeviceSettings();

            try
            {
                ClearError();
                lData.Name = Device.Name;
                lData.DSTEnabled = Device.DSTEnabled;
                lData.LowBatteryLevel = (int)Device.LowBatteryLevel;
                lData.MaxSpeed = Device.MaxSpeed;
                lData.Notes = Device.Notes;
                lData.AlertContacts = Device.AlertContacts;
                // TimeOffset and IconName are fixed values here, so every update sends 0.0 and
                // "base-0" whatever the device currently holds.
                lData.TimeOffset = 0.0;
                lData.IconName = "base-0";

                lContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(lData), Encoding.UTF8, "application/json");

                var message = "api/MobileApp/UpdateDevice?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&DevicedbID=" + Device.dbID.ToString();

                LogCall(message, false);
                lResponse = await lRequest.PostAsync(message, lContent);

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to arm");
            }

            return lResult;
        }

        /// <summary>
        /// Always starts from a new, empty CMResult, which a successful response replaces with the
        /// parsed one. A network failure puts its text into lResult.Message rather than calling
        /// ErrorHandler, so callers read the failure from the returned object.
        /// </summary>
        public async Task<CMResult> SendCommand(CMDevice Device, int Command)
        {
            HttpClient lRequest = PrepareRequest();

            ArmRequest lData = new ArmRequest();

            CMResult lResult = new CMResult();
            try
            {
                ClearError();
                HttpResponseMessage lResponse;
                string lMessage;

                StringContent lContent;
                lContent = new StringContent("");

                // The command password and id travel in the query string with an empty body.
                var message = "api/MobileApp/SendCommand?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&DBID=" + Device.dbID.ToString() +
                    "&CommandPassword=" + Device.CommandPassword +
                    "&CommandID=" + Command.ToString();

                LogCall(message, false);
                lResponse = await lRequest.PostAsync(message, lContent);


                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<CMResult>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) lResult.Message = "Failed to communicate with the server.  Make sure you have an internet connection and try again";
                else lResult.Message = mLogin.FailToComText;
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to arm");
            }

            return lResult;
        }

        /// <summary>
        /// Posts the whole current mLogin as the JSON body, so field changes made through
        /// CurrentLogin are saved by this call; the server's JSON boolean is returned.
        /// </summary>
        public async Task<bool> UpdateAccount()
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage;
            bool lResult = false;
            StringContent lContent;

            try
            {
                ClearError();

                lContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(mLogin), Encoding.UTF8, "application/json");

                var message = "api/MobileApp/UpdateAccount?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID;

                LogCall(message, false);
                lResponse = await lRequest.PostAsync(message, lContent);


                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to update account");
            }

            return lResult;
        }

        /// <summary>
        /// Both passwords are URI-escaped in the query, and the call log masks them with ***. A
        /// non-success response has its body text passed to ErrorHandler, so the server's
        /// explanation reaches DebugMessage and ErrorLog.
        /// </summary>
        public async Task<bool> UpdatePassword(string Old, string New)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage;
            bool lResult = false;
            StringContent lContent;

            try
            {
                ClearError();
                // Null passwords become empty text because Uri.EscapeDataString would throw on
                // null.
                if (Old == null) Old = "";
                if (New == null) New = "";

                lContent = new StringContent("");

                var message = "api/MobileApp/ChangePassword?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&OldPassword=" + Uri.EscapeDataString(Old) +
                    "&NewPassword=" + Uri.EscapeDataString(New);

                LogCall("api/MobileApp/ChangePassword?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&OldPassword=***&NewPassword=***", false);
                lResponse = await lRequest.PostAsync(message, lContent);

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                }
                else
                {
                    if (lResponse != null)
                    {
                        lMessage = await lResponse.Content.ReadAsStringAsync();
                        ErrorHandler(lMessage);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to change password");
            }

            return lResult;
        }

        /// <summary>
        /// Asks the server for a route between two points and returns the parsed list of locations,
        /// or null on any failure.
        /// </summary>
        public async Task<List<Location>> GetRoute(Coordinates Start, Coordinates End)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;
            string lMessage = null;
            List<Location> lResult = null;

            try
            {
                ClearError();

                // With either point missing a message is reported and no request is sent;
                // lResponse stays null, so the result is null.
                if (Start == null || End == null)
                {
                    ErrorHandler("Current location is not available at the moment");
                }
                else
                {
                    // Each point is sent as "lat,lon" in the invariant culture; a start at
                    // latitude 51.5 and longitude -0.12 becomes Start=51.5,-0.12.
                    var message = "api/MobileApp/GetRouteV2?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Start=" + Start.Latitude.ToString(CultureInfo.InvariantCulture) + "," + Start.Longitude.ToString(CultureInfo.InvariantCulture) +
                        "&Finish=" + End.Latitude.ToString(CultureInfo.InvariantCulture) + "," + End.Longitude.ToString(CultureInfo.InvariantCulture);

                    LogCall(message);
                    lResponse = await lRequest.GetAsync(message);
                }

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Location>>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get route");
            }

            return lResult;
        }

        /// <summary>
        /// Fetches the messages for one device between two dates and returns the parsed list, or
        /// null on failure.
        /// </summary>
        public async Task<List<UserMessagesObj>> GetUserMessages(CMDevice Device, DateTime From, DateTime To)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse;
            string lMessage = null;
            List<UserMessagesObj> lResult = null;

            try
            {
                ClearError();

                // Both dates are sent as yyyyMMdd, so only their date parts are used and the time
                // of day is ignored.
                var message = "api/MobileApp/GetUserMessages?SessionID=" + mLogin.SessionID +
                    "&AccountID=" + mLogin.AccountID.ToString() +
                    "&dbID=" + Device.dbID.ToString() +
                    "&DTFrom=" + From.ToString("yyyyMMdd") +
                    "&DTTo=" + To.ToString("yyyyMMdd");

                LogCall(message);
                lResponse = await lRequest.GetAsync(message);

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserMessagesObj>>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get user messages");
            }

            return lResult;
        }

        #region Background tasks
        /// <summary>
        /// Awaits one GetDevices and, when Fences is true, one GetFences, then starts a repeating
        /// five-second timer; the method always returns true.
        /// </summary>
        public async Task<bool> StartTracking(bool Fences)
        {
            await GetDevices();

            if (Fences) await GetFences();

            Xamarin.Forms.Device.StartTimer(new TimeSpan(0, 0, 5), () =>
            {
                // Returning false stops the timer for good, so Logout ends tracking on the next
                // tick.
                if (mLogin == null)
                {
                    return false;
                }
                // While the app is paused ticks do nothing, but the timer keeps running and
                // resumes polling afterwards.
                if (!App.Instance.IsPaused)
                {
                    // These calls are started without await, so the tick returns at once and the
                    // requests finish in the background; other users are only polled when the
                    // account enables them.
                    GetDevices();
                    if (mLogin.ShowOtherAppUsers) GetOtherUsers();
                }

                return true; // True = Repeat again, False = Stop the timer
            });

            return true;
        }

        public bool IsRunning { get; set; }
        #endregion

        /// <summary>
        /// Reads the selected device through App.Api and stores the parsed commands in
        /// ActiveCommands. ActiveCommands is only replaced when the body is non-empty, so a failed
        /// call keeps the previous list and can still return true; an error is reported whenever it
        /// is null, including when no device is selected.
        /// </summary>
        public async Task<bool> GetDeviceCommands()
        {
            HttpClient lRequest = PrepareRequest();

            try
            {

                if (App.Api.SelectedDevice != null)
                {

                    var message = "api/MobileApp/GetCommands?AccountID=" + mLogin.AccountID.ToString() +
                        "&SessionID=" + mLogin.SessionID +
                        "&DBID=" + App.Api.SelectedDevice.dbID.ToString();

                    LogCall(message);
                    var lResponse = await lRequest.GetAsync(message);


                    if (lResponse != null && lResponse.IsSuccessStatusCode)
                    {
                        var lMessage = await lResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(lMessage)) ActiveCommands = JsonConvert.DeserializeObject<List<Commands>>(lMessage);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get device camera");
            }

            if (ActiveCommands == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }

            return ActiveCommands != null;
        }


        /// <summary>
        /// The first camera result for the selected device is stored whole. On later calls each
        /// incoming channel is matched by CamID against the stored camera and updated in place;
        /// channels with no match are ignored. Returns true when the server sent a camera, and
        /// reports an error otherwise, including when no device is selected.
        /// </summary>
        public async Task<bool> GetDeviceCameras()
        {
            CameraModel lCamera = null;

            HttpClient lRequest = PrepareRequest();

            try
            {
                if (App.Api.SelectedDevice != null)
                {

                    var message = "api/MobileApp/CheckLiveView?AccountID=" + mLogin.AccountID.ToString() +
                        "&SessionID=" + mLogin.SessionID +
                        "&AssetID=" + App.Api.SelectedDevice.dbID.ToString();

                    LogCall(message);
                    var lResponse = await lRequest.GetAsync(message);


                    if (lResponse != null && lResponse.IsSuccessStatusCode)
                    {
                        var lMessage = await lResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(lMessage))
                        {
                            lCamera = JsonConvert.DeserializeObject<CameraModel>(lMessage);

                            if (lCamera != null)
                            {
                                if (App.Api.SelectedDevice.Camera == null)
                                {
                                    App.Api.SelectedDevice.Camera = lCamera;
                                }
                                else
                                {
                                    foreach (var Channel in lCamera.Channels)
                                    {
                                        var lExisting = App.Api.SelectedDevice.Camera.Channels.Find(x => x.CamID == Channel.CamID);

                                        if (lExisting != null)
                                        {
                                            // A channel going to status 1 from anything else
                                            // raises StreamAvailable with false, one going from 1
                                            // to 0 raises it with true; for example stored 0 and
                                            // incoming 1 take the first branch. The channel is
                                            // updated before the event, so handlers see the new
                                            // status. Without subscribers every case falls to the
                                            // plain update.
                                            if (Channel.Status == 1 && lExisting.Status != 1 && StreamAvailable != null)
                                            {
                                                lExisting.UpdateChannel(Channel);
                                                StreamAvailable(lExisting.CamID, false);
                                            }
                                            else if (Channel.Status == 0 && lExisting.Status == 1 && StreamAvailable != null)
                                            {
                                                lExisting.UpdateChannel(Channel);
                                                StreamAvailable(lExisting.CamID, true);
                                            }
                                            else
                                            {
                                                lExisting.UpdateChannel(Channel);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get device camera");
            }

            if (lCamera == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }

            return lCamera != null;
        }

        /// <summary>
        /// Asks the server to start the live stream on one channel of the selected device and
        /// returns its JSON boolean. A true result clears the error message; any false, including
        /// no selected device or an empty body, reports the generic failure text.
        /// </summary>
        public async Task<bool> StartCameraStream(int Channel)
        {
            HttpClient lRequest = PrepareRequest();
            bool lResult = false;

            try
            {
                if (App.Api.SelectedDevice != null)
                {

                    var message = "api/MobileApp/StartLiveStream?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&ASsetID=" + App.Api.SelectedDevice.dbID.ToString() +
                        "&Channel=" + Channel.ToString();

                    LogCall(message);
                    var lResponse = await lRequest.GetAsync(message);


                    if (lResponse != null && lResponse.IsSuccessStatusCode)
                    {
                        var lMessage = await lResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(lMessage))
                        {
                            lResult = JsonConvert.DeserializeObject<bool>(lMessage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get device camera");
            }

            if (lResult)
            {
                ClearError();
            }
            else
                ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");

            return lResult;
        }

        /// <summary>
        /// Posts for the camera view address of the selected device and returns the JSON string. A
        /// non-empty result clears the error message; null or empty, including when no device is
        /// selected, reports the generic failure text.
        /// </summary>
        public async Task<string> GetStreamUrl(int Channel)
        {
            HttpClient lRequest = PrepareRequest();
            string lResult = null;

            try
            {
                if (App.Api.SelectedDevice != null)
                {

                        var message = "api/MobileApp/RequestCameraViewUrl?SessionID=" + mLogin.SessionID +
                            "&AccountID=" + mLogin.AccountID.ToString() +
                            "&AssetID=" + App.Api.SelectedDevice.dbID.ToString();

                        LogCall(message, false);
                        var lResponse = await lRequest.PostAsync(message, new StringContent(""));


                    if (lResponse != null && lResponse.IsSuccessStatusCode)
                    {
                        var lMessage = await lResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(lMessage))
                        {
                            lResult = JsonConvert.DeserializeObject<string>(lMessage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to get device camera");
            }

            if (!string.IsNullOrEmpty(lResult))
            {
                ClearError();
            }
            else
                ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");

            return lResult;
        }

            #region Devices settings
            /// <summary>
            /// Holds the settings loaded at Login or by GetPushSettings, which sets it to null when
            /// it fails; SetPushSettings updates its Value after a successful save.
            /// </summary>
            public PushSettingsModel PushSettings { get; set; }
        /// <summary>
        /// Polls the server for device data and merges it into Devices; called once by
        /// StartTracking and then on every tick. Does nothing when not logged in and reports an
        /// error then, since lResult stays null.
        /// </summary>
        public async Task<bool> GetDevices()
        {
            HttpClient lRequest = PrepareRequest();

            HttpResponseMessage lResponse = null;
            string lMessage;
            DeviceResponse lResult = null;
            Coordinates lLocation;
            double lLat = 0;
            double lLon = 0;

            try
            {
                if (mLogin != null)
                {
                    lLocation = App.Instance.CurrentLocation;
                    if (lLocation != null)
                    {
                        lLat = lLocation.Latitude;
                        lLon = lLocation.Longitude;
                    }

                    // The stored credentials are escaped and sent with the session; the logged
                    // copy masks the password, and the Devices log type keeps only the latest poll
                    // in CallLog.
                    var message = "api/MobileApp/GetDeviceData?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Username=" + Uri.EscapeDataString(mLogin.Username ?? "") +
                        "&Password=" + Uri.EscapeDataString(mLogin.Password ?? "") +
                        "&PullAll=False&Serial=" + SerialNo +
                        "&Lat=" + lLat.ToString(CultureInfo.InvariantCulture) +
                        "&Lon=" + lLon.ToString(CultureInfo.InvariantCulture) +
                        "&GetCommands=false";
                    LogCall("api/MobileApp/GetDeviceData?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Username=" + mLogin.Username +
                        "&Password=***" +
                        "&PullAll=False&Serial=" + SerialNo +
                        "&Lat=" + lLat.ToString(CultureInfo.InvariantCulture) +
                        "&Lon=" + lLon.ToString(CultureInfo.InvariantCulture) +
                        "&GetCommands=false", LogType: LogItemTypeEnum.Devices);
                    lResponse = await lRequest.GetAsync(message);
                }

                // mLogin is checked again after the await, so a response that arrives after Logout
                // is dropped.
                if (lResponse != null && lResponse.IsSuccessStatusCode && mLogin != null)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceResponse>(lMessage);

                    // Sorting by name decides the order in which new devices are appended; devices
                    // already in the collection keep their position.
                    var lDevices = lResult.Devices.OrderBy(x => x.Name).ToList();
                    // The server may issue a new session id with each poll, and every later
                    // request uses it.
                    mLogin.SessionID = lResult.SessionID;

                    foreach (var Device in lDevices)
                    {

                        bool isNew = false;
                        // Devices are merged by dbID: an unknown device is added and then updated
                        // with isNew true, a known one is updated in place with isNew false.
                        // Devices missing from the response stay in the collection.
                        if (Devices.FirstOrDefault(d => d.dbID == Device.dbID) == null)
                        {
                            Devices.Add(Device);
                            isNew = true;
                        }
                        Devices.FirstOrDefault(d => d.dbID == Device.dbID).UpdateDevice(Device, isNew);
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, including a parse failure, counts as failure so that an error is
                // reported below.
                lResult = null;
            }

            // Errors go under the Devices log type, so repeated failed polls leave only the latest
            // one in ErrorLog; success clears the message shown through DebugMessage.
            if (lResult == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again", LogItemTypeEnum.Devices);
                else ErrorHandler(mLogin.FailToComText, LogItemTypeEnum.Devices);
            }
            else
            {
                ClearError();
            }

            return lResult != null;
        }

        /// <summary>
        /// Downloads an image as bytes, only while logged in; returns null when logged out or on
        /// any failure.
        /// </summary>
        public async Task<byte[]> GetImage(string ImageUrl)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;
            byte[] lImage = null;

            try
            {
                if (mLogin != null)
                {

                    // The "%BASEAPI%/" placeholder is removed so a value such as
                    // %BASEAPI%/icons/a.png becomes the relative path icons/a.png, resolved
                    // against the base address; an absolute URL passes through and is requested as
                    // given.
                    var message = ImageUrl.Replace("%BASEAPI%/", "");
                    LogCall(message, LogType: LogItemTypeEnum.DeviceIcons);

                    lResponse = await lRequest.GetAsync(message);
                }

                if (lResponse != null && lResponse.IsSuccessStatusCode && mLogin != null)
                {
                    lImage = await lResponse.Content.ReadAsByteArrayAsync();
                }

            }
            catch (Exception e)
            {
                ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again", LogItemTypeEnum.DeviceIcons);
            }

            return lImage;
        }

        #endregion

        #region Fences

        /// <summary>
        /// Fetches the fence list. Fences is overwritten whatever the outcome and becomes null on
        /// failure, which also reports an error; success clears the message.
        /// </summary>
        public async Task<bool> GetFences()
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;
            string lMessage;
            List<Fence> lResult = null;
            try
            {
                if (mLogin != null)
                {

                    var message = "api/MobileApp/GetFences?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Username=" + Uri.EscapeDataString(mLogin.Username ?? "") +
                        "&Password=" + Uri.EscapeDataString(mLogin.Password ?? "");

                    LogCall("api/MobileApp/GetFences?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Username=" + mLogin.Username +
                        "&Password=***");
                    lResponse = await lRequest.GetAsync(message);
                }

                if (lResponse != null && lResponse.IsSuccessStatusCode && mLogin != null)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Fence>>(lMessage);

                    // The event gets the new list before Fences is assigned, so a handler reading
                    // the Fences property during the event still sees the previous list.
                    if (lResult != null) if (FencesUpdated != null)
                        {
                            FencesUpdated(lResult);
                        }

                }

            }
            catch (Exception e)
            {
            }
            Fences = lResult;
            if (Fences == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            else
            {
                ClearError();
            }

            return Fences != null;
        }

        /// <summary>
        /// Sends the fence as the JSON body with account and session in the query and returns the
        /// server's JSON boolean. Returns false without reporting anything when not logged in or on
        /// any failure.
        /// </summary>
        public async Task<bool> UpdateFence(Fence Fence)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;


            bool lResult = false;
            try
            {
                if (mLogin != null)
                {
                    PutFencesRequest lRequestFences = new PutFencesRequest();
                    lRequestFences.AccountID = mLogin.AccountID;
                    lRequestFences.SessionID = mLogin.SessionID;
                    lRequestFences.settings = Fence;
                    // The body is the Fence itself; only the account and session ids are in the
                    // query string.
                    string data = JsonConvert.SerializeObject(Fence);

                    var message = "api/MobileApp/UpdateFence?AccountID=" + mLogin.AccountID.ToString() +
                        "&SessionID=" + mLogin.SessionID;

                    LogCall(message, false);
                    lResponse = await lRequest.PostAsync(message, new StringContent(data, System.Text.Encoding.Default, "application/json"));
                    if (lResponse != null && lResponse.IsSuccessStatusCode)
                    {
                        var lMessage = await lResponse.Content.ReadAsStringAsync();
                        lResult = JsonConvert.DeserializeObject<bool>(lMessage);
                    }
                }
            }
            catch (Exception e)
            {
            }
            return lResult;
        }
        #endregion

        #region Friendly Name

        /// <summary>
        /// Needs only SerialNo, so it works without a login; returns the JSON string from the
        /// server, or null on any failure without reporting an error.
        /// </summary>
        public async Task<string> GetFriendlyName()
        {
            var lRequest = PrepareRequest();
            string lResult = null;

            try
            {
                var message = "api/MobileApp/GetMyName?Serial=" + SerialNo;

                LogCall(message);
                var lResponse = await lRequest.GetAsync(message);
                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    lResult = JsonConvert.DeserializeObject<string>(await lResponse.Content.ReadAsStringAsync());
                }
            }
            catch (Exception e)
            {

            }

            return lResult;
        }

        /// <summary>
        /// Also keyed only by SerialNo; the name goes in the query string with an empty body, and
        /// the server's JSON boolean is returned.
        /// </summary>
        public async Task<bool> SetFriendlyName(string FriendlyName)
        {
            bool lResult = false;

            HttpClient lRequest = PrepareRequest();

            try
            {
                ClearError();

                var message = "api/MobileApp/UpdateMyName?Serial=" + SerialNo +
                    "&Name=" + FriendlyName;

                LogCall(message, false);
                var lResponse = await lRequest.PostAsync(message, new StringContent(""));

                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    var lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = JsonConvert.DeserializeObject<bool>(lMessage);
                }
            }
            catch (HttpRequestException e)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to set device friendly name");
            }

            return lResult;
        }
            #endregion

        #region Search Box
        /// <summary>
        /// Looks up an address while logged in; Address is escaped for the query. Any failure,
        /// including a missing login, is swallowed and gives null.
        /// </summary>
        public async Task<Location> SearchAddress(string Address)
        {
            Location lResult = null;
            HttpResponseMessage lResponse;
            var lRequest = PrepareRequest();
            try
            {
                var message = "api/MobileApp/SearchAddress?AccountID=" + mLogin.AccountID.ToString() +
                    "&SessionID=" + mLogin.SessionID +
                    "&Value=" + Uri.EscapeDataString(Address);

                LogCall(message);
                lResponse = await lRequest.GetAsync(message);
                if (lResponse != null && lResponse.IsSuccessStatusCode)
                {
                    var lMessage = await lResponse.Content.ReadAsStringAsync();
                    lResult = JsonConvert.DeserializeObject<Location>(lMessage);
                    // A result at exactly 0,0 for both coordinates is treated as no match and null
                    // is returned.
                    if (lResult.Latitude == 0 && lResult.Longitude == 0) return null;       //I suspect there were not location found!
                }


            }
            catch (Exception e)
            {

            }

            return lResult;
        }
        #endregion

        #region Push Settings
        /// <summary>
        /// Fetches the push settings while logged in. PushSettings is replaced by the result, null
        /// on failure, and the error message is set or cleared to match; an empty body also counts
        /// as failure.
        /// </summary>
        public async Task<bool> GetPushSettings()
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;
            string lMessage = null;
            PushSettingsModel lPush = null;
            try
            {
                if (mLogin != null)
                {

                    var message = "api/MobileApp/GetPushInfo?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Serial=" + SerialNo;

                    LogCall(message);
                    lResponse = await lRequest.GetAsync(message);
                }

                if (lResponse != null && lResponse.IsSuccessStatusCode && mLogin != null)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(lMessage))
                    {
                        lPush = Newtonsoft.Json.JsonConvert.DeserializeObject<PushSettingsModel>(lMessage);
                    }
                }

            }
            catch (Exception e)
            {
            }
            PushSettings = lPush;
            if (PushSettings == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            else
            {
                ClearError();
            }

            return PushSettings != null;
        }

        /// <summary>
        /// Saves the new push value in two steps: first the setting, then, only if the server
        /// accepted it, a fresh registration of mOneSignalID under the current session. The
        /// returned value is the outcome of the last step performed.
        /// </summary>
        public async Task<bool> SetPushSettings(int NewValue)
        {
            HttpClient lRequest = PrepareRequest();
            HttpResponseMessage lResponse = null;
            string lMessage = null;
            bool lResult = false;
            try
            {
                string message;
                if (mLogin != null)
                {

                    message = "api/MobileApp/SavePushSettings?SessionID=" + mLogin.SessionID +
                        "&AccountID=" + mLogin.AccountID.ToString() +
                        "&Serial=" + SerialNo +
                        "&Value=" + NewValue.ToString();

                    LogCall(message, false);
                    lResponse = await lRequest.PostAsync(message, new StringContent(""));
                }

                if (lResponse != null && lResponse.IsSuccessStatusCode && mLogin != null)
                {
                    lMessage = await lResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(lMessage))
                    {
                        lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                        if (lResult)
                        {
                            SetPushInfo();  //Ensure push token is set correctly...

                            //This sets the push status but doesn't set the push key - needed for some push service functions
                            message = "api/MobileApp/UpdatePushTokenV2?SessionID=" + mLogin.SessionID +
                            "&AccountID=" + mLogin.AccountID.ToString() +
                            "&Serial=" + SerialNo +
                            "&PushToken=" + mOneSignalID +
                            "&DevType=" + OS.ToString();

                            LogCall(message, false);
                            lResponse = await lRequest.PostAsync(message, new StringContent(""));
                            // The registration response is read without a status check; an empty
                            // body leaves lResult true from the first step.
                            lMessage = await lResponse.Content.ReadAsStringAsync();
                            if (!string.IsNullOrEmpty(lMessage))
                            {
                                lResult = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(lMessage);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }
            // Which message is shown depends on whether PushSettings exists, not on lResult; Value
            // is only updated when the final result is true.
            if (PushSettings == null)
            {
                if (mLogin == null) ErrorHandler("Failed to communicate with the server.  Make sure you have an internet connection and try again");
                else ErrorHandler(mLogin.FailToComText);
            }
            else
            {
                ClearError();
                if (lResult) PushSettings.Value = NewValue;
            }

            return lResult;
        }
        #endregion
        
        #region Helpers
        
        /// <summary>
        /// Each call gets its own client carrying the current base address and timeout and asking
        /// for JSON. Request paths in this class are relative, so they are appended after the base
        /// address's last "/"; standard Uri resolution would replace a last segment that has no
        /// trailing slash.
        /// </summary>
        private HttpClient PrepareRequest()
        {
            HttpClient lResult = new HttpClient() { BaseAddress = mApiUrl, Timeout = mTimeout };
            lResult.DefaultRequestHeaders.Accept.Clear();
            lResult.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            return lResult;
        }

        /// <summary>
        /// Speed unit label for display: "mph" when the account uses miles, "kph" for any other
        /// unit, and empty text when logged out.
        /// </summary>
        public string DistanceUnits
        {
            get
            {
                if (mLogin != null)
                {
                    return mLogin.DistanceUnits == DistanceUnit.Miles ? "mph" : "kph";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// GB layout is the default, used when logged out or when the account has no date format;
        /// only US switches the day and month order.
        /// </summary>
        public string DateTimeFormat
        {
            get
            {
                DateFormat lFormat = DateFormat.GB;
                if (mLogin != null) lFormat = mLogin.DateFormat == null ? DateFormat.GB : (DateFormat)mLogin.DateFormat;

                if (lFormat == DateFormat.US) return "MM/dd/yyyy HH:mm:ss";
                else return "dd/MM/yyyy HH:mm:ss";
            }
        }

        /// <summary>
        /// Sends an empty string to DebugMessage subscribers; ErrorLog is left untouched.
        /// </summary>
        public void ClearError()
        {
            if (DebugMessage != null)
            {
                DebugMessage("");
            }
        }

        /// <summary>
        /// Writes the message to the console, raises DebugMessage and appends a timestamped
        /// ErrorLog entry. Any exception inside is swallowed, so reporting an error never throws to
        /// the caller.
        /// </summary>
        public void ErrorHandler(string Message, LogItemTypeEnum LogType = LogItemTypeEnum.General)
        {
            try
            {
                Console.Write(Message);

                if (DebugMessage != null)
                {
                    DebugMessage(Message);
                }

                // For any type except General, earlier entries of the same type are removed first,
                // so the log keeps only the newest error per type while General errors accumulate;
                // two failed device polls leave a single Devices entry.
                if (LogType != LogItemTypeEnum.General) mErrorLog.RemoveAll(x => x.LogType == LogType);

                mErrorLog.Add(new LogModel
                {
                    LoggedAt = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                    Message = Message,
                    LogType = LogType
                });

            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Empties the list that ErrorLog exposes, so holders of that list see it empty.
        /// </summary>
        public void ClearErrorLog()
        {
            try
            {
                mErrorLog.Clear();
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to clear error log");
            }
        }

        public void ClearCallLog()
        {
            try
            {
                mCallLog.Clear();
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while attempting to clear call log");
            }
        }

        /// <summary>
        /// Records one call as "GET: " or "POST: " plus the full address. Get defaults to true, so
        /// POST callers pass false; example: LogCall("api/x", false) logs "POST: " followed by the
        /// base address and api/x.
        /// </summary>
        public void LogCall(string Url, bool Get = true, string BaseAddress = null, LogItemTypeEnum LogType = LogItemTypeEnum.General)
        {
            LogModel NewLogEntry = new LogModel
            {
                LoggedAt = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                LogType = LogType
            };

            try
            {
                if (Get)
                {
                    NewLogEntry.Message = "GET: ";
                }
                else
                {
                    NewLogEntry.Message = "POST: ";
                }

                // As in ErrorHandler, non-General types keep only their latest call, so timer
                // polling does not grow the log without bound.
                if (LogType != LogItemTypeEnum.General) mCallLog.RemoveAll(x => x.LogType == LogType); //Only remember last call by type!

                // With no BaseAddress given, the current mApiUrl is used as the prefix; the
                // null-conditional leaves only the path if it is null.
                if (BaseAddress == null) NewLogEntry.Message += mApiUrl?.ToString() + Url;
                else NewLogEntry.Message += BaseAddress + Url;

                mCallLog.Add(NewLogEntry);
            }
            catch (Exception e)
            {
                ErrorHandler(e.Message + " occurred while logging api call", LogItemTypeEnum.General);
            }
        }

            /// <summary>
            /// Opens Url in the system's preferred browser with its title hidden; any exception is
            /// swallowed, so the caller gets no sign of failure.
            /// </summary>
            public async Task OpenBrowser(string Url)
        {
            try
            {
                var options = new Xamarin.Essentials.BrowserLaunchOptions
                {
                    LaunchMode = Xamarin.Essentials.BrowserLaunchMode.SystemPreferred,
                    TitleMode = Xamarin.Essentials.BrowserTitleMode.Hide
                };
                await Xamarin.Essentials.Browser.OpenAsync(Url, options);
            }
            catch (Exception e)
            {
            }
        }
        #endregion
    }
}

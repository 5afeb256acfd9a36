/*
 * The Xamarin.Forms application: its constructor publishes itself and a new ApiAccess through
 * static properties, picks the white label and theme from isSyneDor, fills the resource dictionary
 * and then sets MainPage. Pages reach shared state through App.Instance and App.Api. isSyneDor
 * must therefore be set before App is constructed, because only the constructor reads it. The
 * image properties all answer the same placeholder whatever their argument. Two events let views
 * follow the current location and the map icon size.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DraroZo.Themes;

namespace DraroZo
{
    public class App : Application
    {
        /// <summary>
        /// One transparent pixel: the app's button and marker art is missing, so every image
        /// below is this placeholder.
        /// </summary>
        private const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        private Coordinates mCurrentLocation;
        /// <summary>
        /// Starts at 1, so the first assignment of 1 to MapIconZoom raises no ZoomUpdated.
        /// </summary>
        private double mMapIconZoom = 1;

        /// <summary>
        /// Replaced by a new ApiAccess each time an App is constructed.
        /// </summary>
        public static ApiAccess Api { get; set; }
        public static App Instance { get; private set; }
        /// <summary>
        /// Default On/Off labels; they are settable so other code can replace them with other
        /// texts.
        /// </summary>
        public static string On { get; set; } = "On";
        public static string Off { get; set; } = "Off";
        /// <summary>
        /// The push service's app id; none is configured.
        /// </summary>
        public static string OneSignalAppID { get; set; } = "";
        /// <summary>
        /// Read only in the constructor; changing it afterwards changes neither the theme nor
        /// WhiteLabelType.
        /// </summary>
        public static bool isSyneDor { get; set; }

        /// <summary>
        /// The API timeouts, in seconds, that AppSettingsPage offers.
        /// </summary>
        public static List<FloatModel> AvailableTimeouts { get; } = new List<FloatModel>
        {
            new FloatModel { ID = 10, Name = "10 seconds" },
            new FloatModel { ID = 20, Name = "20 seconds" },
            new FloatModel { ID = 30, Name = "30 seconds" },
            new FloatModel { ID = 60, Name = "1 minute" },
            new FloatModel { ID = 120, Name = "2 minutes" }
        };

        /// <summary>
        /// Every image getter answers BlankPng, and the parameterised ones ignore their argument.
        /// </summary>
        public static string BackBase64 => BlankPng;
        public static string NewBase64 => BlankPng;
        public static string StartBase64 => BlankPng;
        public static string StopBase64 => BlankPng;
        public static string UpdateBase64 => BlankPng;
        public static string ArmBase64(bool Armed) => BlankPng;
        public static string FenceBase64(bool Enabled) => BlankPng;
        public static string FlyoutBase64(bool Enabled) => BlankPng;
        public static string FollowBase64(FollowEnum Follow) => BlankPng;
        public static string RouteBase64(bool Enabled) => BlankPng;
        public static string SatelliteBase64(bool Enabled) => BlankPng;
        public static string StreetViewBase64(bool Enabled) => BlankPng;
        public static string TrafficBase64(bool Enabled) => BlankPng;
        public static string CheckedBase64(bool Checked) => BlankPng;

        public event CurrentLocationChangedHandler CurrentLocationChanged;
        public event EventHandler ZoomUpdated;

        public App()
        {
            // Instance and Api are set first, so code run from MainPage's constructor below can
            // already use App.Instance and App.Api.
            Instance = this;
            Api = new ApiAccess();
            if (isSyneDor)
            {
                WhiteLabelType = WhiteLabelEnum.SyneDor;
            }

            // The themes refer to these keys, so they go in first, in the theme's colours.
            Color lTextColour = Color.FromHex(isSyneDor ? "#121353" : "#180079");
            Resources = new ResourceDictionary();
            Resources.Add("DarkTextColour", lTextColour);
            // The placeholder colour is the text colour at half its alpha; for fully opaque text,
            // alpha 1.0 becomes 0.5.
            Resources.Add("PlaceholderColour", lTextColour.MultiplyAlpha(0.5));
            Resources.Add("TransLightPageColor", Color.FromRgba(1.0, 1.0, 1.0, 0.8));
            Resources.Add("WhiteBackgroundColour", Color.White);
            // The cast gives both branches of the conditional the common type ResourceDictionary,
            // which the two theme classes alone do not share.
            Resources.MergedDictionaries.Add(isSyneDor ? (ResourceDictionary)new SyneDorTheme() : new DefaultTheme());

            // MainPage is built last, after every resource key is in place.
            MainPage = new MainPage();
        }

        public Coordinates CurrentLocation
        {
            get { return mCurrentLocation; }
            // Unlike MapIconZoom, every assignment raises CurrentLocationChanged, even one with
            // the same value.
            set
            {
                mCurrentLocation = value;
                CurrentLocationChanged?.Invoke(value);
            }
        }

        public bool IsPaused { get; private set; }

        /// <summary>
        /// The size of map icons; a change redraws the markers.
        /// </summary>
        public double MapIconZoom
        {
            get { return mMapIconZoom; }
            set
            {
                // An equal value is ignored, so ZoomUpdated fires only on a real change; setting
                // 1.5 twice redraws once.
                if (mMapIconZoom != value)
                {
                    mMapIconZoom = value;
                    ZoomUpdated?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public WhiteLabelEnum WhiteLabelType { get; set; }

        /// <summary>
        /// IsPaused is true from OnSleep until OnResume; it starts false.
        /// </summary>
        protected override void OnSleep()
        {
            IsPaused = true;
        }

        protected override void OnResume()
        {
            IsPaused = false;
        }
    }
}

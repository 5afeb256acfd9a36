/*
 * Holds one tracked device's state and turns raw fields into values ready for display.
 * UpdateDevice copies a fresh CMDevice into this instance; icon fields trigger a reload of the
 * list or map image only when they changed or when ForceUpdate is set. Each image comes from an
 * embedded resource named by ApiAccess.ResourceSource plus a base name, or is downloaded through
 * App.Api.GetImage when that resource is missing. Images are exposed both as byte arrays and as
 * ImageSource objects. Changes reach bindings through RaisePropertyChanged, and reach other
 * listeners through the PositionChanged, IconChanged, AppOptionsChanged and MotionAlarmChanged
 * events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using Xamarin.Forms;

namespace DraroZo
{
	public class CMDevice: Device
	{
        /// <summary>
        /// Cached ImageSource wrappers over mListImage and mMapImage, rebuilt whenever those byte
        /// arrays are replaced.
        /// </summary>
        private ImageSource mListImageSource = null;
        private ImageSource mMapImageSource = null;

        /// <summary>
        /// Raw icon bytes, filled from an embedded resource or a download; null until the first
        /// successful load.
        /// </summary>
        private byte[] mListImage = null;
        private byte[] mMapImage = null;

        /// <summary>
        /// Base names appended to ApiAccess.ResourceSource to look up embedded icon resources; set
        /// through IconLocationListBase and IconLocationMapBase.
        /// </summary>
        private string mListImageName;
        private string mMapImageName;

		private int mAccuracy;
		private int mAppOptions;

        private string mLatLonText;
        private PositionTypes mPositionType;
        private string mIconLocationList;
        private string mIconLocationMap;
        private bool mMotionAlarmEnabled;
        
        public CMDevice()
        {
			// New devices start visible; IsVisible is a plain auto property that sends no
			// notification.
			IsVisible = true;
        }

        /// <summary>
        /// Uppercases and trims Name, then caps it at 16 characters plus an ellipsis. For example,
        /// a 20-character name becomes its first 16 characters, trimmed again, followed by "...",
        /// so at most 19 characters. A null Name yields null.
        /// </summary>
        public string ListTitle
        {
            get
            {

                var title = Name;
                if (title != null)
                {
                    title = title.ToUpper().Trim();
                    if (title.Length > 16)
                    {
                        title = title.Substring(0, 16).Trim() + "...";
                    }
                }
                return title;
            }

        }
        /// <summary>
        /// Estimates a label width at 12 units per character, with a floor of 8 characters: a
        /// 5-character title gives 96 and a 19-character title gives 228. Name must be non-null
        /// here, since a null ListTitle has no Length.
        /// </summary>
        public int LabelWidth
        {
            get
            {

                var num = ListTitle.Length;
                if (num < 8)
                {
                    num = 8;
                }

                return num * 12;
            }
        }

        public CameraModel Camera
        {
            get; set;
        }

		public Boolean isCamera
		{
			get
			{

				// True when DeviceSettings shares at least one set bit with the mask constant.
				return ((DeviceSettings & 61440) > 0);
			}

		}

        public event IconChangedHandler AppOptionsChanged;

		/// <summary>
		/// Raises AppOptionsChanged only on an actual change, so UpdateDevice copying an equal
		/// value stays silent.
		/// </summary>
		public int AppOptions
		{
			get
			{
				return mAppOptions;
			}
			set
			{
				if (mAppOptions != value)
				{
					mAppOptions = value;
					if (AppOptionsChanged != null)
					{
						AppOptionsChanged(this);
					}
				}
			}
		}
		public int DeviceSettings { get; set; }

        /// <summary>
        /// Copies every displayed field from Device, then refreshes the icons. The icon blocks use
        /// the non-short-circuit | operator, so both operands are evaluated, and ForceUpdate true
        /// runs every block even when the values match. Order matters: UseServerForMapIcon is
        /// copied above before any map reload, and each URL is assigned before the loader that may
        /// fall back to it.
        /// </summary>
        public void UpdateDevice(CMDevice Device, Boolean ForceUpdate)
        {
            this.Lat = Device.Lat;
            this.Lon = Device.Lon;
            this.Address = Device.Address;
            this.LatLonText = Device.LatLonText;
            this.LastCommTime = Device.LastCommTime;
            this.StatusText = Device.StatusText;
            this.GPSAccuracyText = Device.GPSAccuracyText;
            this.LastGPSFix = Device.LastGPSFix;
            this.BatteryLevelText = Device.BatteryLevelText;
            this.BatteryLevel = Device.BatteryLevel;
            this.GPSAccuracy = Device.GPSAccuracy;
            this.LastCommandText = Device.LastCommandText;
            this.Heading = Device.Heading;
            this.SpeedKPH = Device.SpeedKPH;
            this.PositionType = Device.PositionType;
            this.PositionAccuracy = Device.PositionAccuracy;
            this.Name = Device.Name;
            this.AlertContacts = Device.AlertContacts;
            this.MaxSpeed = Device.MaxSpeed;
            this.LowBatteryLevel = Device.LowBatteryLevel;
            this.IntervalString = Device.IntervalString;
            this.CommandPassword = Device.CommandPassword;
            this.Heading = Device.Heading;
            this.StatusColor = Device.StatusColor;
            this.HeadingString = Device.HeadingString;
            this.DSTEnabled = Device.DSTEnabled;
            this.TimeOffset = Device.TimeOffset;
            this.SubscriptionExpiration = Device.SubscriptionExpiration;
            this.AvailableCommands = Device.AvailableCommands;
            this.ExpirationDisplay = Device.ExpirationDisplay;
            this.ExpirationStatus = Device.ExpirationStatus;
           this.OnCharge = Device.OnCharge;
            this.Status = Device.Status;
			this.Notes = Device.Notes;
			UseServerForMapIcon = Device.UseServerForMapIcon;
			AuxTxt = Device.AuxTxt;
			DeviceInfo = Device.DeviceInfo;
			AppOptions = Device.AppOptions;
			
            // IconLocationList is set before the list base name because UpdateIconLocationListBase
            // downloads from it when no embedded resource matches.
            if (IconLocationList != Device.IconLocationList | ForceUpdate  )
            {
                IconLocationList = Device.IconLocationList; 
            }

            // A change in the list base name, not in the list URL, is what reloads the list image.
            if(IconLocationListBase != Device.IconLocationListBase | ForceUpdate)
            {
                IconLocationListBase = Device.IconLocationListBase;
                UpdateIconLocationListBase();
            }

            // The map base name is only stored here; the map block below reads it when it reloads.
            if(IconLocationMapBase != Device.IconLocationMapBase | ForceUpdate)
            {
                IconLocationMapBase = Device.IconLocationMapBase;
            }

            // A change in the map URL reloads the map image, using the base name and the
            // UseServerForMapIcon value copied earlier.
            if(IconLocationMap != Device.IconLocationMap | ForceUpdate)
            {
                IconLocationMap = Device.IconLocationMap;
                UpdateIconLocationMapBase();
            }

            if (MotionAlarmEnabled != Device.MotionAlarmEnabled | ForceUpdate)
            {
                MotionAlarmEnabled = Device.MotionAlarmEnabled;
            }
        }

        /// <summary>
        /// Loads the list icon from the embedded resource ApiAccess.ResourceSource +
        /// mListImageName, and falls back to IconLocationList as a download URL when no such
        /// resource exists.
        /// </summary>
        private void UpdateIconLocationListBase()
        {

            using (var Stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ApiAccess.ResourceSource + mListImageName))
            {
                if (Stream == null)
                {
                    // LoadListImageFromUrl is async void and is not awaited, so the download may
                    // still be pending when the check below runs; it publishes its own result when
                    // it finishes.
                    LoadListImageFromUrl(IconLocationList);
                }
                else
                {
                    // Reads the whole resource into a buffer sized from Stream.Length, before the
                    // using block disposes the stream.
                    mListImage = new Byte[Stream.Length];
					Stream.Position = 0;
                    Stream.Read(mListImage, 0, (int)Stream.Length);
                }
            }
			if (mListImage != null)
			{
				// The factory lambda reads the mListImage field each time the image loads and
				// wraps it in a new MemoryStream, so each consumer gets a fresh, unread stream.
				mListImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(mListImage));
				RaisePropertyChanged("ListImageSource");
			}
        }

        public byte[] ListImage
        {
            get
            {
                return mListImage;
            }
		}

		public byte[] MapImage
		{
			get
			{
				return mMapImage;
			}
		}

        public string IconLocationListBase
        {
            get
            {
                return mListImageName;
            }
            set
            {
                try
                {
                    if (mListImageName != value)
                    {
                        mListImageName = value;
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        public Boolean ShowBatteryIcon
        {
            get
            {
                return !String.IsNullOrEmpty(BatteryLevelText);
            }
        }
        /// <summary>
        /// Downloads image bytes through App.Api.GetImage; if any come back, it replaces the list
        /// image and raises ListImageSource, while a null result leaves the previous image in
        /// place.
        /// </summary>
        private async void LoadListImageFromUrl(string URL)
        {
            byte[] lImage = await App.Api.GetImage(URL);
            if(lImage != null)
            {
                mListImage = lImage;
				mListImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(mListImage));
                RaisePropertyChanged("ListImageSource");
            }
            
        }

        public delegate void PositionChangedHandler(CMDevice Device);
        public event PositionChangedHandler PositionChanged;
        /// <summary>
        /// Raises a property change and then PositionChanged only when the text differs, so
        /// repeated copies of the same position notify no one.
        /// </summary>
        public string LatLonText
        {
            get
            {
                return mLatLonText;
            }
            set
            {

                if (mLatLonText != value)
                {
                    
                    mLatLonText = value;
                    RaisePropertyChanged("LatLonText");
                    if(PositionChanged != null)
                    {
                        PositionChanged(this);
                    }
                }            
            }
        }

        /// <summary>
        /// Only AccuracyStr is notified, because that text is built from the position type.
        /// </summary>
        public PositionTypes PositionType
        {
            get
            {
                return mPositionType;
            }
            set
            {
                if(mPositionType != value)
                {
                    mPositionType = value;
                    RaisePropertyChanged("AccuracyStr");
                }
            }
        }

        /// <summary>
        /// An accuracy change counts as a position change for PositionChanged listeners and also
        /// refreshes AccuracyStr.
        /// </summary>
        public int PositionAccuracy
        {
            get
            {
                return mAccuracy;
            }
            set
            {
                if(mAccuracy != value)
                {
                    mAccuracy = value;
                    if (PositionChanged != null)
                    {
                        PositionChanged(this);
                    }
                    RaisePropertyChanged("AccuracyStr");
                }
            }
        }

        /// <summary>
        /// Map counterpart of LoadListImageFromUrl: on non-null bytes it replaces the map image and
        /// raises IconChanged instead of a property change.
        /// </summary>
        private async void LoadMapImageFromUrl(string URL)
        {
            byte[] lImage = await App.Api.GetImage(URL);
            if (lImage != null)
            {
                mMapImage = lImage;
				mMapImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(mMapImage));
                if(IconChanged != null)
                {
                    IconChanged(this);
                }
            }
        }

        public ImageSource ListImageSource
        {
            get
            {
                return mListImageSource;
            }
        }

        public ImageSource MapImageSource
        {
            get
            {
                return mMapImageSource;
            }
        }

        /// <summary>
        /// Switching between server and bundled map icons raises IconChanged but does not reload
        /// the image; UpdateIconLocationMapBase reads this flag on its next run.
        /// </summary>
        public Boolean UseServerForMapIcon
        {
            get
            {
                return mUseServerForMapIcon;
            }
            set
            {
                if(mUseServerForMapIcon != value)
                {
                    mUseServerForMapIcon = value;
                    RaisePropertyChanged("UseServerForMapIcon");
                    if(IconChanged != null)
                    {
                        IconChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// A new list URL raises IconChanged and a ListImageSource change without reloading any
        /// bytes; only UpdateIconLocationListBase reloads them.
        /// </summary>
        public string IconLocationList
        {
            get
            {
                return mIconLocationList;
            }
            set
            {
                if(mIconLocationList != value)
                {
                    mIconLocationList = value;

                    if (IconChanged != null)
                    {
                        IconChanged(this);
                    }
                    RaisePropertyChanged("IconLocationList");
                    RaisePropertyChanged("ListImageSource");
                }
                
            }
        }

        public delegate void IconChangedHandler(CMDevice Device);
        public event IconChangedHandler IconChanged;

        /// <summary>
        /// Changing the map URL here only notifies bindings; UpdateDevice calls
        /// UpdateIconLocationMapBase right after assigning it.
        /// </summary>
        public string IconLocationMap
        {
            get
            {
                return mIconLocationMap;
            }
            set
            {
                if(mIconLocationMap != value)
                {
                    mIconLocationMap = value;
                    RaisePropertyChanged("IconLocationMap");
                }
            }
        }
        public delegate void MotionAlarmChangedHandler(CMDevice Device);
        public event MotionAlarmChangedHandler MotionAlarmChanged;
        /// <summary>
        /// Notifies bindings first and MotionAlarmChanged listeners second, and only on an actual
        /// change.
        /// </summary>
        public Boolean MotionAlarmEnabled
        {
            get
            {
                return mMotionAlarmEnabled;
            }
            set
            {
                if (mMotionAlarmEnabled != value)
                {
                    mMotionAlarmEnabled = value;
                    RaisePropertyChanged("MotionAlarmEnabled");
                    if (MotionAlarmChanged != null)
                    {
                        MotionAlarmChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the map icon. With UseServerForMapIcon set, it always downloads from
        /// IconLocationMap and returns early, leaving the download to raise IconChanged. Otherwise
        /// it tries the embedded resource ApiAccess.ResourceSource + mMapImageName and downloads
        /// only when that resource is missing.
        /// </summary>
        private void UpdateIconLocationMapBase()
        {

            if(UseServerForMapIcon)
            {
                LoadMapImageFromUrl(IconLocationMap);
                return;
            }
            using (var Stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ApiAccess.ResourceSource + mMapImageName))
            {
                if (Stream == null)
                {
                    LoadMapImageFromUrl(IconLocationMap);
                }
                else
                {
                    mMapImage = new Byte[Stream.Length];
                    Stream.Position = 0;
                    Stream.Read(mMapImage, 0, (int)Stream.Length);
                }
            }
            if(mMapImage != null)
            {
				mMapImageSource = ImageSource.FromStream(() => new System.IO.MemoryStream(mMapImage));
            }
            // IconChanged fires on every run that does not use the server, even when no image
            // bytes are available yet.
            if (IconChanged != null)
            {
                IconChanged(this);
            }
        }

        public string IconLocationMapBase
        {
            get
            {
                return mMapImageName;
            }
            set
            {
                try
                {
                    if (mMapImageName != value)
                    {
                        mMapImageName = value;
                    }
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Builds an image name from StatusColor by dropping "#" and "-" and lowercasing, so
        /// "#F0AD4E" gives "circlef0ad4e"; StatusColor must be non-null.
        /// </summary>
        public string StatusImageSource
        {
            get
            {
					return "circle" + StatusColor.Replace("#", "").Replace("-", "").ToLower();
            }
        }
        /// <summary>
        /// Returns ExpirationDisplay as the color unless it is null, empty, or equal to "#5CB85C"
        /// in any letter case; those cases give "#000000".
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                if(String.IsNullOrEmpty(ExpirationDisplay))
                {
                    return "#000000";
                }
                if(ExpirationDisplay.ToUpper() == "#5CB85C")
                {
                    return "#000000";
                }
                return ExpirationDisplay;
            }
        }

        public Boolean IsVisible { get; set; }

        /// <summary>
        /// Picks the list battery icon in priority order: text containing a lowercase "v" wins,
        /// then charging, then the level bands. For example, a level of 72 gives three quarters and
        /// 20 to 39 gives quarter. A level outside 0 to 100 gives an empty name.
        /// </summary>
        public string BatteryIcon
        {
            get
            {
                if (BatteryLevelText != null && BatteryLevelText.Contains("v"))
                {
                    return "batteryvoltage.png";
                }

                if(OnCharge)
                {
                    return "charging.png";
                }

                if (BatteryLevel >= 0 && BatteryLevel <= 100)
                {
                    if (BatteryLevel < 20)
                    {
                        return "lowbattery.png";
                    }
                    if (BatteryLevel >= 85)
                    {
                        return "fullbattery.png";
                    }
                    if (BatteryLevel >= 60) 
                    {
                        return "threequartersbattery.png";
                    }
                    if (BatteryLevel >= 40)
                    {
                        return "halfbattery.png";
                    }

                    return "quarterbattery.png";
                }
                return "";
            }
        }

        public String DeviceInfo { get; set; }

        /// <summary>
        /// Uses the same bands as BatteryIcon, with the "2" image variants above the low band and
        /// no voltage-text check, so charging is tested first.
        /// </summary>
        public string BatteryIconMap
        {
            get
            {
                if (OnCharge)
                {
                    return "charging.png";
                }

                if (BatteryLevel >= 0 && BatteryLevel <= 100)
                {
                    if (BatteryLevel < 20)
                    {
                        return "lowbattery.png";
                    }
                    if (BatteryLevel >= 85)
                    {
                        return "fullbattery2.png";
                    }
                    if (BatteryLevel >= 60)
                    {
                        return "threequartersbattery2.png";
                    }
                    if (BatteryLevel >= 40)
                    {
                        return "halfbattery2.png";
                    }

                    return "quarterbattery2.png";
                }
                return "";
            }
        }

        public string SpeedStr
        {
            get
            {
                return mSpeedStr;
            }
        }

        public string HeadingStr
        {
            get
            {
                return mHeadingStr;
            }
        }



        /// <summary>
        /// Builds a label from the position type plus the accuracy in meters, so GPS with accuracy
        /// 15 gives "    GPS 15m". Any type without its own case, such as Wifi, falls to the GPS
        /// default. The result is also kept in mAccuracyStr.
        /// </summary>
        public String AccuracyStr
        {
            get
            {
                switch(PositionType)
                {

                    case PositionTypes.GPS:
                        {

                            mAccuracyStr = "    GPS ";
                            break;
                        }
                    case PositionTypes.GSM:
                        {
                            mAccuracyStr = "    GSM ";
                            break;
                        }

                    case PositionTypes.Hybrid:
                        {
                            mAccuracyStr = "    GSM/Wifi ";
                            break;
                        }
                    case PositionTypes.Triangulated:
                        {
                            mAccuracyStr = "    LBS ";
                            break;
                        }
                    case PositionTypes.BlueTooth:
                        {
                            mAccuracyStr = "    BT ";
                            break;
                        }
                    default:
                        {
                            mAccuracyStr = "    GPS ";
                            break;
                        }
                    
                }
                mAccuracyStr = mAccuracyStr + PositionAccuracy.ToString() + "m";
                return mAccuracyStr;
            }
        }

        /// <summary>
        /// Parses LastCommTime in the exact form yyyy-MM-dd HH:mm:ss and reformats it with
        /// App.Api.DateTimeFormat. If parsing fails, TryParseExact leaves DateTime.MinValue, and
        /// that value is what gets formatted.
        /// </summary>
        public string LastCommTimeString
        {
            get
            {
                DateTime result = new DateTime();
                DateTime.TryParseExact(LastCommTime, @"yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out result);
                
                return result.ToString( App.Api.DateTimeFormat);
            }
        }

        public string LastGPSFixTimeString
        {
            get
            {
                DateTime result = new DateTime();
                // Same parse-and-format as LastCommTimeString, applied to LastGPSFix.
                DateTime.TryParseExact(LastGPSFix, @"yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out result);
                return result.ToString(App.Api.DateTimeFormat);
            }
        }
        public Data[] History { get; set; }

        public List<UserMessagesObj> MessageHistory { get; set; }

        /// <summary>
        /// List controls that call ToString show the device name, or null when Name is null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}

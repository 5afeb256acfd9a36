/*
 * Each notifying setter goes through ViewModelBase.Set, which stores the value and raises
 * PropertyChanged only when it differs from the old one. The dependent property names are raised
 * only when Set reports a change. Heading and SpeedKPH also rebuild their protected display
 * strings on every assignment, for the subclass to read. Plain auto-properties such as dbID,
 * MaxSpeed or Notes raise nothing when they change.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;

namespace DraroZo
{
    /// <summary>
    /// A tracker as the server reports it. CMDevice adds the display strings, icons and events.
    /// Each setter raises PropertyChanged (and that of the CMDevice text built from it) so bound
    /// rows follow UpdateDevice.
    /// </summary>
    public class Device : ViewModelBase
    {
        /// <summary>
        /// Protected so the subclass can read and fill them; this class only writes mSpeedStr and
        /// mHeadingStr.
        /// </summary>
        protected bool mUseServerForMapIcon;
        protected string mSpeedStr;
        protected string mHeadingStr;
        protected string mAccuracyStr;

        private string mName, mAddress, mLastCommTime, mLastGPSFix, mStatusText, mStatusColor, mGPSAccuracyText, mLastCommandText;
        private string mBatteryLevelText, mHeadingString, mExpirationDisplay, mExpirationStatus, mAuxTxt;
        private double mLat, mLon, mHeading, mSpeedKPH;
        private int mGPSAccuracy, mBatteryLevel;
        private bool mOnCharge, mExpirationVisible, mAutoArmActive;
        private DeviceStatus mStatus;

        /// <summary>
        /// dbID and UID are plain auto-properties, so changing them notifies no binding.
        /// </summary>
        public int dbID { get; set; }
        public string UID { get; set; }
        /// <summary>
        /// ListTitle and LabelWidth are raised only when the name really changes; setting the same
        /// name raises nothing.
        /// </summary>
        public string Name { get { return mName; } set { if (Set(ref mName, value)) { RaisePropertyChanged("ListTitle"); RaisePropertyChanged("LabelWidth"); } } }
        public double Lat { get { return mLat; } set { Set(ref mLat, value); } }
        public double Lon { get { return mLon; } set { Set(ref mLon, value); } }
        public string Address { get { return mAddress; } set { Set(ref mAddress, value); } }
        /// <summary>"yyyy-MM-dd HH:mm:ss"</summary>
        public string LastCommTime { get { return mLastCommTime; } set { if (Set(ref mLastCommTime, value)) RaisePropertyChanged("LastCommTimeString"); } }
        /// <summary>"yyyy-MM-dd HH:mm:ss"</summary>
        public string LastGPSFix { get { return mLastGPSFix; } set { if (Set(ref mLastGPSFix, value)) RaisePropertyChanged("LastGPSFixTimeString"); } }
        public string StatusText { get { return mStatusText; } set { Set(ref mStatusText, value); } }
        /// <summary>"#RRGGBB"</summary>
        public string StatusColor { get { return mStatusColor; } set { if (Set(ref mStatusColor, value)) RaisePropertyChanged("StatusImageSource"); } }
        public DeviceStatus Status { get { return mStatus; } set { Set(ref mStatus, value); } }
        public int GPSAccuracy { get { return mGPSAccuracy; } set { Set(ref mGPSAccuracy, value); } }
        public string GPSAccuracyText { get { return mGPSAccuracyText; } set { Set(ref mGPSAccuracyText, value); } }
        public string LastCommandText { get { return mLastCommandText; } set { Set(ref mLastCommandText, value); } }
        /// <summary>
        /// BatteryIcon is raised from BatteryLevel, BatteryLevelText and OnCharge, since any of the
        /// three can change it.
        /// </summary>
        public int BatteryLevel { get { return mBatteryLevel; } set { if (Set(ref mBatteryLevel, value)) RaisePropertyChanged("BatteryIcon"); } }
        public string BatteryLevelText { get { return mBatteryLevelText; } set { if (Set(ref mBatteryLevelText, value)) { RaisePropertyChanged("BatteryIcon"); RaisePropertyChanged("ShowBatteryIcon"); } } }
        public bool OnCharge { get { return mOnCharge; } set { if (Set(ref mOnCharge, value)) RaisePropertyChanged("BatteryIcon"); } }

        public double Heading
        {
            get { return mHeading; }
            // The text is rebuilt before Set on every assignment, even an unchanged one, and
            // raises nothing itself. The "0" format rounds to whole degrees: 123.6 gives "124°".
            set { mHeadingStr = value.ToString("0") + "°"; Set(ref mHeading, value); }
        }

        public string HeadingString { get { return mHeadingString; } set { Set(ref mHeadingString, value); } }

        /// <summary>
        /// Shown as SpeedStr in the account's units, as Data.SpeedStr does.
        /// </summary>
        public double SpeedKPH
        {
            get { return mSpeedKPH; }
            set
            {
                // The text is rebuilt on every assignment, in kph only when App.Api exists and
                // reports "kph", otherwise in mph. Example: 100 in mph gives 100 × 0.621371192 =
                // 62.137, rounded to 62, so "62mph"; in kph 100.4 gives "100kph". Math.Round
                // rounds halves to even, so 62.5 becomes 62. "N0" adds group separators, e.g.
                // "1,243mph".
                mSpeedStr = App.Api != null && App.Api.DistanceUnits == "kph" ? $"{Math.Round(value)}kph" : $"{((int)Math.Round(value * 0.621371192)).ToString("N0")}mph";
                // SpeedStr is raised only when the speed changes, so new text from a change of
                // units alone raises no notification.
                if (Set(ref mSpeedKPH, value)) RaisePropertyChanged("SpeedStr");
            }
        }

        /// <summary>
        /// AlertContacts through TimeOffset are plain auto-properties that raise no
        /// PropertyChanged. DevicePage writes several of them straight before UpdateDevice.
        /// </summary>
        public string AlertContacts { get; set; }
        public int MaxSpeed { get; set; }
        public double LowBatteryLevel { get; set; }
        public string Notes { get; set; }
        public bool DSTEnabled { get; set; }
        public string IntervalString { get; set; }
        public string CommandPassword { get; set; }
        public double TimeOffset { get; set; }
        public string SubscriptionExpiration { get; set; }
        /// <summary>
        /// AvailableCommands is a settable list reference that starts null.
        /// </summary>
        public List<Commands> AvailableCommands { get; set; }
        /// <summary>The colour of the expiry label, "#RRGGBB".</summary>
        public string ExpirationDisplay { get { return mExpirationDisplay; } set { if (Set(ref mExpirationDisplay, value)) RaisePropertyChanged("BackgroundColor"); } }
        /// <summary>
        /// ExpirationStatus, ExpirationVisible, AuxTxt and AutoArmActive notify through Set with no
        /// dependent names.
        /// </summary>
        public string ExpirationStatus { get { return mExpirationStatus; } set { Set(ref mExpirationStatus, value); } }
        public bool ExpirationVisible { get { return mExpirationVisible; } set { Set(ref mExpirationVisible, value); } }
        public string AuxTxt { get { return mAuxTxt; } set { Set(ref mAuxTxt, value); } }
        public bool AutoArmActive { get { return mAutoArmActive; } set { Set(ref mAutoArmActive, value); } }
    }
}

/*
 * Declares the shared event delegate signatures and the enums that name numeric codes across the
 * app. The delegates pass devices, fences, markers, routes or plain values to subscribers.
 * AccountOptions, AppSettingsEnum and AppOptions use powers of two, so several options can be
 * packed into one integer and tested with bitwise AND. The other enums are plain codes: some are
 * numbered explicitly, and the rest are numbered from zero in declaration order, so reordering
 * those changes their values.
 */
using System.Collections.Generic;


namespace DraroZo
{
    #region enums

    public delegate void DeviceSelectedHandler(CMDevice Device);
    public delegate void RouteUpdatedHandler(List<Location> Route);
    public delegate void DebugMessageHandler(string Message);
    public delegate void IconChangedHandler(CMDevice Device);
    public delegate void MotionAlarmChangedHandler(CMDevice Device);
    public delegate void FenceSelectedHandler(Fence Fence);
    public delegate void FencesUpdatedHandler(List<Fence> Fences);
    public delegate void CurrentLocationChangedHandler(Coordinates Location);
    public delegate void FenceRadiusChangedHandler(Fence Fence, double Radius);
    public delegate void OtherUsersHandler(List<AppUserLocations> Users);
    public delegate void EnabledEventHandler(bool Enabled);
    /// <summary>
    /// StreamFinished defaults to false, so invoking the delegate with only a channel passes false
    /// for it.
    /// </summary>
    public delegate void StreamAvailableHandler(int Channel, bool StreamFinished = false);
    public delegate void HistoryUpdatedHandler(Data[] History);
    public delegate void EditingFenceHandler(Fence Fence, bool IsEditing);
    public delegate void PositionChangedHandler(CMDevice Device);
    public delegate void StreamStatusChangedHandler(int Status);
    public delegate void MarkerMovedHandler(CMMarker Marker);
    public delegate void MarkerUpdatedHandler(CMMarker Marker, byte[] Image);

    /// <summary>
    /// Each member is a separate bit, so options combine: AllowAdmin | AllowZones is 1 + 4 = 5, and
    /// (value &amp; AllowZones) != 0 tests a single option. There is no zero member, so 0 means no
    /// option is set.
    /// </summary>
    public enum AccountOptions
    {
        AllowAdmin = 1,
        AllowCommands = 2,
        AllowZones = 4,
        AllowDelhist = 8,
        AllowHist = 16,
        LBSEnabled = 32,
        FallBackLBS = 64,
        LockAccount = 128,
        EnableTails = 256,
        UseServerIcons = 512,
        OnScreenAlerts = 1024,
        StopAlertsArmed = 2048,
        AppShowOtherUsers = 4096,
        HideMarkerLables = 8192,
        EnableSubsEmails = 16384,
        SimpleView = 32768,
        ShowSubsEnable = 65536,
        SMSOverSpeed = 131072,
        UsageTimes = 262144,
        ShowAccountNameInDevList = 524288,
        PreventEditAccount = 1048576,
        EnableUpdateAll = 2097152,
        EnableDeviceHalt = 4194304,
        HideExtraMaps = 8388608,
        DisableChangeUsername = 16777216,
        /// <summary>
        /// DisableCamera is bit 25, the highest one used, which still fits in the enum's 32-bit
        /// int.
        /// </summary>
        DisableCamera = 33554432
    }
    /// <summary>
    /// Android is 1 here but 0 in AppType, so converting between the two enums through an integer
    /// mixes up the platforms.
    /// </summary>
    public enum OSTypeEnum
    {
        Android = 1,
        iOS = 2
    }

    /// <summary>
    /// Every value here is explicit and not in numeric order, so reordering members changes
    /// nothing, but changing a number changes what an integer maps to.
    /// </summary>
    public enum MessageType
    {
        PowerUp = 0,
        PowerDown = 1,
        OnCharge = 2,
        OffCharge = 3,
        BatteryLow = 4,
        Start = 5,
        Stop = 6,
        FreeFall = 7,
        SOS = 8,
        Speed = 9,
        MotionAlarm = 10,
        EnterEcoMode = 11,
        ExitEcoMode = 12,
        EnterStealthMode = 13,
        ExitStealthMode = 14,
        LBS = 15,
        Unknown = 16,
        EnterStoreandForward = 17,
        ExitStoreandForward = 18,
        HistoryLog = 19,
        GenericAlarm = 20,
        Unplugged = 22,
        PluggedIn = 23,
        Information = 24,
        MastLocate = 25,
        GSMLevel = 26,
        BatteryLevel =27,
        Locate = 95,
        ICCID = 94,
        CheckIn = 96,
        FenceBreach = 97,
        EcoModeUpdate = 98,
        Position = 99,
        StealthModeUpdate = 100,
        IO1ON = 101,
        IO2ON = 102,
        IO1OFF = 103,
        IO2OFF = 104,
        OUT1ON = 105,
        OUT1OFF = 106,
        WifiLocate = 199,
        NothingUseful = 999,
        IGNON = 107,
        IGNOFF = 108,
        FenceIn = 999,
        FenceOut = 998
    }       // Messagetype

    /// <summary>
    /// These are numbered implicitly, GPS 0 through BlueTooth 5, so inserting a member shifts every
    /// later value.
    /// </summary>
    public enum PositionTypes
    {
        GPS,
        GSM,
        Wifi,
        Hybrid,
        Triangulated,
        BlueTooth
    }

    public enum PacketMode
    {
        Unknown,
        Normal,
        StoreandForward,
        EcoMode,
        StealthMode
    }

    public enum AppType
    {
        Android,
        iOS,
        Windows
    }

    public enum LoginResult
    {
        Success,
        Invalid,
        Network
    }

    /// <summary>
    /// These are bit values, as in AccountOptions: AltLogin | Fences is 1 + 4 = 5.
    /// </summary>
    public enum AppSettingsEnum
    {
        AltLogin = 1,
        UserMessages = 2,
        Fences = 4
    }

    public enum LogTypeEnum
    {
        ErrorLog,
        CallLog
    }

    public enum ExternalLinkEnum
    {
        TopUp,
        Help,
        AddDevice
    }
    /// <summary>
    /// These are bit values up to 256: ArmButton | Traffic gives 1 + 8 = 9.
    /// </summary>
    public enum AppOptions
    {
        ArmButton = 1,
        Routing = 2,
        StreetView = 4,
        Traffic = 8,
        AlertsButton = 16,
        SatelliteView = 32,
        SettingsLowBatt = 64,
        SettingsMaxSpeed = 128,
        SettingsAlertContacts = 256
    }

    public enum SubscriptionType
    {
        Unlimited,
        LimitedSMS,
        Positions
    }

    public enum DistanceUnit
    {
        Miles,
        Kilometers
    }
    public enum Language
    {
        English,
        French,
        Spanish,
        Dutch,
        German,
        Italian
    }

    /// <summary>
    /// The int type is stated explicitly but is the default anyway; Miles 0 and Kilometers 1 match
    /// DistanceUnit's numbering.
    /// </summary>
    public enum GeoCodeCalcMeasurement : int
    {
        Miles,
        Kilometers
    }

    /// <summary>
    /// Unknown is 0, the default value of any Motion field left unset.
    /// </summary>
    public enum Motion
    {
        Unknown = 0,
        Static = 1,
        Motion = 2

    }

    public enum DeviceTypes
    {
        CalAmp,
        GL200,
        PTLite,
        API,
        Sigfox
    }

    /// <summary>
    /// These are plain codes, not bits: BatterySave is 3, which also equals DeviceOn | Sleeping, so
    /// compare with equality, not bitwise AND.
    /// </summary>
    public enum DeviceStatus
    {
        DeviceOff = 0,
        DeviceOn = 1,
        Sleeping = 2,
        Flight = 4,
        BatterySave = 3,
        Moving = 9
    }

    public enum DateFormat
    {
        GB,
        US
    }

    public enum FollowEnum
    {
        FollowOff,
        FollowOn,
        FollowMe,
        FollowOut,
        FollowAll
    }
    public enum WhiteLabelEnum
    {
        Belrivex,
        Freedom,
        SyneDor
    }
    #endregion enums
}

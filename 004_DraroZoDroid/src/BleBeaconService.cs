/*
 * Advertises a BLE beacon from an Android foreground service through the AltBeacon transmitter.
 * BleBeacon is the facade the app calls. It requests the service on demand and, until the service
 * has registered itself in ServiceInstance from OnStartCommand, queues Start and Stop requests in
 * PendingCommands. Once the service is known, FlushCommands replays that queue against it using
 * the identifiers last given to the facade. BleBeaconService owns the transmitter and remembers
 * what it is advertising, so a repeated Start with the same values changes nothing. It also
 * applies mode and power changes at once while advertising.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Bluetooth.LE;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

using Java.Lang;
using AltBeaconOrg.BoundBeacon;
using Common;
using Color = Android.Graphics.Color;
using Android.Graphics.Drawables;

using Xamarin.Forms;
using Label = Xamarin.Forms.Label;

namespace DraroZo.Droid
{
    public class BleBeacon : IBle
    {

        #region Methods

        private BeaconTransmitter mTransmitter;
        /// <summary>
        /// Identifiers from the latest Start call, kept so that a queued Start can be replayed by
        /// FlushCommands after the service appears.
        /// </summary>
        private string mUID;
        private int mMajor;
        private int mMinor;

        AdvertCallback mAdvertCallback;


        /// <summary>
        /// The queue has to exist before any Start or Stop, since both add to it while no service
        /// has registered.
        /// </summary>
        public BleBeacon()
        {
            PendingCommands = new List<int>();
        }

        /// <summary>
        /// Set to Starting when the service is requested, Started by the service's OnStartCommand,
        /// and Stopped on failure or by StopService. Start asks for the service only while this is
        /// Stopped.
        /// </summary>
        ServiceStatusEnum mServiceStatus;
        public ServiceStatusEnum ServiceStatus
        {
            get
            {
                return mServiceStatus;
            }
            set
            {
                mServiceStatus = value;
            }
        }

        /// <summary>
        /// Requests the service only while none has registered. Any exception resets the status to
        /// Stopped so that a later Start can try again.
        /// </summary>
        public void StartService()
        {
            try
            {
                if (ServiceInstance == null)
                {
                    mServiceStatus = ServiceStatusEnum.Starting;

                    Intent oIntent = new Intent(CMApp.MainActivity, typeof(BleBeaconService));
                    // From Android O a background start must use StartForegroundService, and the
                    // service then has to call StartForeground, which OnStartCommand does.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        CMApp.MainActivity.StartForegroundService(oIntent);

                    }
                    else
                    {
                        CMApp.MainActivity.StartService(oIntent);
                    }
                }
            }
            catch (System.Exception ex)
            {
                mServiceStatus = ServiceStatusEnum.Stopped;
            }
        }
        /// <summary>
        /// Takes the service out of the foreground, stops it and forgets it; advertising is not
        /// stopped here, so callers stop it first, as Stop(true) does.
        /// </summary>
        public void StopService()
        {
            try
            {
                if (ServiceInstance != null)
                {
                    ServiceInstance.StopForeground(true);
                    ServiceInstance.StopSelf();
                    mServiceStatus = ServiceStatusEnum.Stopped;
                    // With the instance cleared, later Start and Stop calls queue again until a
                    // new service registers.
                    ServiceInstance = null;
                }
            }
            catch (System.Exception ex)
            {
            }
        }



        public BleBeaconService ServiceInstance { get; set; }
        /// <summary>
        /// Runs the queue the same way OnStartCommand does once the service is known.
        /// </summary>
        public void ServiceInstance_ServiceStarted(object sender, EventArgs e)
        {
            FlushCommands();
        }

        /// <summary>
        /// Records the identifiers before anything else, so a Start flushed later uses them.
        /// Example: Start(uid, 1, 2) with no service stores 1 and 2, requests the service and
        /// queues Start. When OnStartCommand registers the service, FlushCommands calls
        /// ServiceInstance.Start(uid, 1, 2).
        /// </summary>
        public void Start(string UID, int Major, int Minor)
        {
            try
            {
                mUID = UID;
                mMajor = Major;
                mMinor = Minor;

                if (mServiceStatus == ServiceStatusEnum.Stopped)
                {
                    StartService();
                }

                if (ServiceInstance == null)
                {
                    PendingCommands.Add((int)ServiceCommand.Start);
                }
                else
                {
                    // With a service present, it starts at once and then runs anything still
                    // queued.
                    ServiceInstance.Start(UID, Major, Minor);
                    FlushCommands();
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// False whenever no service is registered or reading it throws.
        /// </summary>
        public bool IsAdvertising
        {
            get
            {
                try
                {
                    if (ServiceInstance != null)
                        return ServiceInstance.IsAdvertising;
                }
                catch (System.Exception ex)
                {
                }
                return false;
            }
        }


        /// <summary>
        /// Without a service the stop is queued but FullStop is not kept, so the replay only stops
        /// advertising and the service keeps running. With a service, advertising is stopped and
        /// the queue flushed before the service is torn down.
        /// </summary>
        public void Stop(bool FullStop = false)
        {
            try
            {
                if (ServiceInstance == null)
                {
                    PendingCommands.Add((int)ServiceCommand.Stop);
                }
                else
                {
                    ServiceInstance.Stop();
                    FlushCommands();
                    if (FullStop)
                    {
                        StopService();
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// ServiceCommand values stored as ints, in call order; FlushCommands empties it.
        /// </summary>
        public List<int> PendingCommands { get; }
        /// <summary>
        /// Forwards to the service. While none is registered, reads give 0 and writes are dropped,
        /// so a mode set before the service exists is not kept.
        /// </summary>
        public int AdvertisingMode
        {
            get
            {
                if (ServiceInstance == null) return 0;
                return ServiceInstance.AdvertisingMode;
            }
            set
            {
                if (ServiceInstance != null)
                {
                    ServiceInstance.AdvertisingMode = value;
                }
            }
        }

        /// <summary>
        /// Forwards in the same way as AdvertisingMode: 0 on read and ignored writes while no
        /// service is registered.
        /// </summary>
        public int PowerLevel
        {
            get
            {
                if (ServiceInstance == null) return 0;
                return ServiceInstance.PowerLevel;
            }
            set
            {
                if (ServiceInstance != null)
                {
                    ServiceInstance.PowerLevel = value;
                }
            }
        }

        /// <summary>
        /// Replays the queue in order, so Start then Stop ends stopped and Stop then Start ends
        /// advertising. Every queued Start uses the same latest identifiers. It needs
        /// ServiceInstance set; otherwise the first command throws, the exception is swallowed and
        /// the queue stays as it was.
        /// </summary>
        public void FlushCommands()
        {
            try
            {
                foreach (var iCmd in PendingCommands)
                {
                    if (iCmd == (int)ServiceCommand.Start)
                    {
                        ServiceInstance.Start(mUID, mMajor, mMinor);
                    }
                    else if (iCmd == (int)ServiceCommand.Stop)
                    {
                        ServiceInstance.Stop();
                    }
                }
                // Reached only when every command ran; if one throws, the whole list, including
                // commands already run, stays queued.
                PendingCommands.Clear();
            }
            catch (System.Exception ex)
            {
            }

        }


        #endregion

    }


    /// <summary>
    /// Holds the transmitter. It registers itself with the BleBeacon facade in OnStartCommand,
    /// which is how queued commands reach it.
    /// </summary>
    [Service()]
    public class BleBeaconService : Service, IBle
    {

        public BleBeaconService()
        {
        }


        public event EventHandler ServiceStarted;

        private BeaconTransmitter mTransmitter;
        private string mUID;
        private int mMajor;
        private int mMinor;

        /// <summary>
        /// Keeps the identifiers only when Advertise reports success; Advertise records them itself
        /// as well.
        /// </summary>
        public void Start(string UID, int Major, int Minor)
        {
            try
            {
                if (Advertise(UID, Major, Minor))
                {
                    mUID = UID;
                    mMajor = Major;
                    mMinor = Minor;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns true when advertising started, or was already running with the same UID, Major
        /// and Minor. Different values stop the current advertisement and build a fresh
        /// transmitter. Any exception makes it return false.
        /// </summary>
        private bool Advertise(string UID, int Major, int Minor)
        {
            bool bStarted = false;
            try
            {
                if (IsAdvertising)
                {
                    if (mUID == UID && mMajor == Major && mMinor == Minor)
                        return true;
                    else
                        Stop();
                }

                List<Java.Lang.Long> oDataFields = new List<Java.Lang.Long> { new Java.Lang.Long(0) };

                Beacon oBeacon;

                // A UID with fewer than 20 characters once dashes are removed makes Substring
                // throw, so Advertise returns false.
                string strippedUID = UID.Replace("-", "");
                string Id1 = strippedUID.Substring(0, 20);
                string Id2 = strippedUID.Substring(20);
                // The builder receives the UID with its dashes, and Major and Minor as decimal
                // strings; for example, Major 5 becomes "5".
                oBeacon = new Beacon.Builder()
                    .SetId1(UID)
                    .SetId2(Major.ToString())
                    .SetId3(Minor.ToString())
                    .SetTxPower(-71)
                    .SetDataFields(oDataFields)
                    .SetManufacturer(0x004c)
                    .Build();

                // The parser's layout decides how the beacon built above is encoded into the
                // advertisement.
                var parser = new BeaconParser().SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24");
                mTransmitter = new BeaconTransmitter(CMApp.MainActivity, parser);

                // Mode and power come from this service's own fields, so values set while idle
                // take effect when advertising starts.
                mTransmitter.AdvertiseMode = AdvertisingMode;
                mTransmitter.AdvertiseTxPowerLevel = PowerLevel;

                mTransmitter.StartAdvertising(oBeacon);
                mUID = UID;
                mMajor = Major;
                mMinor = Minor;

                bStarted = true;
            }
            catch (System.Exception ex)
            {
            }
            return bStarted;
 
        }

        /// <summary>
        /// Does nothing unless advertising; FullStop has no effect in this class.
        /// </summary>
        public void Stop(bool FullStop = false)
        {
            try
            {
                if (IsAdvertising)
                {
                    mUID = null;
                    mMajor = 0;
                    mMinor = 0;
                    mTransmitter.StopAdvertising();
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Relies on the transmitter's own started flag, so it stays false until the first
        /// Advertise creates a transmitter.
        /// </summary>
        public bool IsAdvertising { get { return mTransmitter != null && mTransmitter.IsStarted; } }



        /// <summary>
        /// Stored even while idle and pushed to a running transmitter immediately; Advertise reads
        /// it for each new transmitter.
        /// </summary>
        int mMode = (int)AdvertiseMode.LowLatency;
        public int AdvertisingMode 
        { 
            get 
            {
                return mMode;
            }
            set 
            {
                mMode = value;
                if (IsAdvertising)
                {
                    mTransmitter.AdvertiseMode = mMode;
                }
            }
        }

        /// <summary>
        /// Handled like the mode: kept while idle and applied live while advertising.
        /// </summary>
        int mPower = (int)AdvertiseTx.PowerHigh;
        public int PowerLevel 
        {
            get
            {
                return mPower;
            }
            set
            {
                mPower = value;
                if (IsAdvertising)
                {
                    mTransmitter.AdvertiseTxPowerLevel = mPower;
                }
            }
        }

        /// <summary>
        /// Returning null means the service cannot be bound; the facade reaches it through
        /// ServiceInstance instead.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Puts the service in the foreground with an ongoing notification that opens the main
        /// activity. It then registers this instance with the facade, marks it Started and runs the
        /// queued commands. On failure the service stops itself. Sticky asks Android to recreate
        /// the service after it is killed, which runs this path again.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                Android.App.Notification notification;
                Intent notifyIntent = new Intent(CMApp.MainActivity, Java.Lang.Class.FromType(CMApp.MainActivity.GetType()));
                string ChannelId = "";
                // Channels exist only from Android O; before that the builder takes no channel id.
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    var chan = new NotificationChannel(
                        "GPSTracking",
                        "GPS Tracking Service",
                        NotificationImportance.High);

                    var manager = Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
                    manager.CreateNotificationChannel(chan);
                    ChannelId = chan.Id;
                }

                // SingleTop reuses the activity if it is already on top. UpdateCurrent refreshes
                // an existing matching pending intent instead of creating another.
                notifyIntent.SetFlags(ActivityFlags.SingleTop);
                PendingIntent pendingIntent = PendingIntent.GetActivity(CMApp.MainActivity, 101, notifyIntent, PendingIntentFlags.UpdateCurrent);
                notification = (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O ? new Notification.Builder(this, ChannelId) : new Notification.Builder(this))
                    .SetContentText("Tagging is now running")
                    .SetSmallIcon(CMApp.AppIcon)
                    .SetContentIntent(pendingIntent)
                    .SetOngoing(true)
                    .Build();
                // Has to happen in OnStartCommand, because a service started with
                // StartForegroundService must enter the foreground soon after it starts.
                StartForeground(42, notification);

                ((BleBeacon)App.Api.BleAdvertising).ServiceInstance = this;
                if (App.Api.BleAdvertising is BleBeacon)
                {
                    ((BleBeacon)App.Api.BleAdvertising).ServiceStatus = ServiceStatusEnum.Started;
                    ((BleBeacon)App.Api.BleAdvertising).FlushCommands();
                }
            }
            catch (System.Exception ex)
            {
                // The facade is told, so that its next Start asks for the service again.
                if (App.Api.BleAdvertising is BleBeacon)
                {
                    ((BleBeacon)App.Api.BleAdvertising).ServiceStatus = ServiceStatusEnum.Stopped;
                }
                StopSelf();
            }

            return StartCommandResult.Sticky;
        }
    }


    /// <summary>
    /// Sets IsRunning on a successful start; a failure leaves IsRunning unchanged.
    /// </summary>
    public class AdvertCallback : AdvertiseCallback
    {
        // Whether the service is currently advertising.
        public bool IsRunning { get; set; }

        public override void OnStartSuccess(AdvertiseSettings settingsInEffect)
        {
            IsRunning = true;
            base.OnStartSuccess(settingsInEffect);
        }

        public override void OnStartFailure([GeneratedEnum] AdvertiseFailure errorCode)
        {
            base.OnStartFailure(errorCode);
        }
    }

}

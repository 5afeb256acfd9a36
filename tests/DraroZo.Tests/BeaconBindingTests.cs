/*
 * Builds AltBeacon objects the way the app and a scanner would, then reads their state back
 * through properties and the JNIEnv recorder. A transmitter's advert is checked by its text form
 * in JNIEnv.Advertising, which gains the entry on StartAdvertising and loses it on
 * StopAdvertising. BeaconManager and Stats are reached as single shared instances, so values set
 * here stay for the rest of the run.
 */
using System.Collections.Generic;
using AltBeaconOrg.Bluetooth;
using AltBeaconOrg.BoundBeacon;
using AltBeaconOrg.BoundBeacon.Service;
using Android.Runtime;
using Xunit;

namespace DraroZo.Tests
{
    // The AltBeacon binding (001) driven through the Java VM stand-in, as the app's tagging and
    // a scanner use it.
    public class BeaconBindingTests
    {
        /// <summary>
        /// A fixed UUID, used both to build the beacon and to find its advert afterwards.
        /// </summary>
        const string Uid = "2f234454-cf6d-4a0f-adf2-f4911ba9ffa6";

        [Fact]
        public void TransmitterAdvertisesTheBuiltBeaconUntilStopped()
        {
            Beacon beacon = new Beacon.Builder()
                .SetId1(Uid).SetId2("7").SetId3("9").SetTxPower(-71)
                .SetDataFields(new List<Java.Lang.Long> { new Java.Lang.Long(0) })
                .SetManufacturer(0x004c)
                .Build();
            var parser = new BeaconParser().SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24");
            // The transmitter gets a null context and the parser whose layout must appear in the
            // advert text.
            var transmitter = new BeaconTransmitter(null, parser);
            transmitter.AdvertiseMode = 2;

            transmitter.StartAdvertising(beacon);

            Assert.True(transmitter.IsStarted);
            Assert.Equal(2, transmitter.AdvertiseMode);
            // The advert text joins the three ids, the transmit power and the parser's layout, so
            // if any of them goes astray the string changes.
            string advert = Uid + " 7 9 txPower=-71 layout=m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24";
            Assert.Contains(advert, JNIEnv.Advertising);

            transmitter.StopAdvertising();

            Assert.False(transmitter.IsStarted);
            Assert.DoesNotContain(advert, JNIEnv.Advertising);
        }

        [Fact]
        public void BeaconManagerAndScanStateKeepTheirSettings()
        {
            BeaconManager manager = BeaconManager.GetInstanceForApplication(null);
            // Both calls must return the very same object, the one whose settings are checked
            // below.
            Assert.Same(manager, BeaconManager.GetInstanceForApplication(null));
            manager.BackgroundScanPeriod = 5000;
            BeaconManager.DistanceModelUpdateUrl = "http://localhost/model";
            Assert.Equal(5000, manager.BackgroundScanPeriod);
            Assert.Equal("http://localhost/model", BeaconManager.DistanceModelUpdateUrl);

            var state = new ScanState(null);
            var parser = new BeaconParser();
            // ScanState holds Java boxed values, so they are read back through BooleanValue and
            // LongValue.
            state.BackgroundMode = new Java.Lang.Boolean(true);
            state.ForegroundScanPeriod = new Java.Lang.Long(1100);
            state.BeaconParsers = new List<BeaconParser> { parser };
            Assert.True(state.BackgroundMode.BooleanValue());
            Assert.Equal(1100, state.ForegroundScanPeriod.LongValue());
            Assert.Equal(new[] { parser }, state.BeaconParsers);
        }

        [Fact]
        public void StatsAndPduKeepWhatTheyAreGiven()
        {
            Stats.Instance.Enabled = true;
            Assert.Same(Stats.Instance, Stats.Instance);
            Assert.True(Stats.Instance.Enabled);
            var sample = new Stats.Sample();
            sample.DetectionCount = 3;
            // The date is given in milliseconds since the epoch, and Time must return the same
            // count.
            sample.FirstDetectionTime = new Java.Util.Date(1700000000000);
            Assert.Equal(3, sample.DetectionCount);
            Assert.Equal(1700000000000, sample.FirstDetectionTime.Time);

            // Flags structure (length 2, type 1), then manufacturer data (length 4, type 0xff).
            byte[] packet = { 0x02, 0x01, 0x06, 0x04, 0xff, 0x4c, 0x00, 0x02 };
            // Offset 3 is the second structure's length byte, 4; the type 0xff sits at 4, so data
            // starts at 5, and a declared length covering the type plus three data bytes ends at
            // 7, the packet's last byte, which gives an actual length of 3.
            Pdu pdu = Pdu.Parse(packet, 3);
            Assert.Equal(Pdu.ManufacturerDataPduType, pdu.Type);
            Assert.Equal(4, pdu.DeclaredLength);
            Assert.Equal(5, pdu.StartIndex);
            Assert.Equal(7, pdu.EndIndex);
            Assert.Equal(3, pdu.ActualLength);
        }
    }
}

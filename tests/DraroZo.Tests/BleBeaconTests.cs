using System.Collections.Generic;
using Android.Runtime;
using DraroZo.AndroidHost;
using DraroZo.Droid;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DraroZo.Tests
{
	/// <summary>
	/// The BleBeacon facade that MainActivity hands to ApiAccess, with its foreground service
	/// started by the phone as Android starts one.
	/// </summary>
	public class BleBeaconTests
	{
		const string Uid = "6a1f0c2e-93b4-4d57-8e21-5c0b7d9e4f13";
		// What the phone's advertiser sends for Uid, major 7, minor 9 in the iBeacon layout.
		const string Advert = Uid + " 7 9 txPower=-71 layout=m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24";

		[Fact]
		public void StartGivenBeforeTheServiceHasStartedRunsOnceItHasAndStopEndsIt()
		{
			Phone lPhone = Phone.Start();
			BleBeacon lBeacon = (BleBeacon)App.Api.BleAdvertising;

			MainLoop.Main.Invoke(() =>
			{
				lBeacon.Start(Uid, 7, 9);

				// The service is only asked for: the start waits in the queue.
				Assert.Null(lBeacon.ServiceInstance);
				Assert.Equal(ServiceStatusEnum.Starting, lBeacon.ServiceStatus);
				Assert.Equal(new List<int> { (int)ServiceCommand.Start }, lBeacon.PendingCommands);
				Assert.False(lBeacon.IsAdvertising);
			});
			lPhone.Do("show");

			Assert.Equal(ServiceStatusEnum.Started, lBeacon.ServiceStatus);
			Assert.Empty(lBeacon.PendingCommands);
			Assert.True(lBeacon.IsAdvertising);
			Assert.Contains(Advert, JNIEnv.Advertising);

			MainLoop.Main.Invoke(() => lBeacon.Stop(true));

			Assert.False(lBeacon.IsAdvertising);
			Assert.DoesNotContain(Advert, JNIEnv.Advertising);
		}
	}
}

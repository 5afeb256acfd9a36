/*
 * Drives the app through Phone.Start and text commands given to Do, checking that startup sets up
 * MainActivity and a BleBeacon advertiser and shows the login page, and that logging in either
 * reaches the device list or reports invalid details.
 */
using DraroZo.AndroidHost;
using DraroZo.Droid;
using Xunit;

namespace DraroZo.Tests
{
	/// <summary>
	/// The app started on the phone stand-in through MainActivity, and the login page it shows.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void TheAppStartsThroughMainActivityOnTheLoginPage()
		{
			Phone lPhone = Phone.Start();

			Assert.IsType<MainActivity>(CMApp.MainActivity);
			Assert.IsType<BleBeacon>(App.Api.BleAdvertising);
			Assert.IsType<MainPage>(lPhone.CurrentPage);
			Assert.Contains("txtAccount: entry (Account)", lPhone.Screen);
		}

		[Fact]
		public void ALoginWithTheDataFilesAccountReachesTheDeviceList()
		{
			Phone lPhone = Phone.Start();
			lPhone.Do("type txtAccount demo");
			// Both fields are filled here; the third test leaves the password empty and stays on
			// MainPage with an error.
			lPhone.Do("type txtPassword Track-2026");

			// Do returns the screen text after its command, so the device list checks read what
			// the tap produced.
			string lScreen = lPhone.Do("tap Login");

			Assert.IsType<HomePageDetail>(lPhone.CurrentPage);
			Assert.Contains("lvwDevices: list 3 rows", lScreen);
			Assert.Contains("\"BLUE VAN\"", lScreen);
		}

		[Fact]
		public void ALoginWithAnEmptyPasswordIsInvalid()
		{
			Phone lPhone = Phone.Start();
			lPhone.Do("type txtAccount demo");

			string lScreen = lPhone.Do("tap Login");

			Assert.IsType<MainPage>(lPhone.CurrentPage);
			Assert.Contains("lblError: \"Invalid login details\"", lScreen);
		}
	}
}

/*
 * Opens the pages reached from the home page and its menu through Phone.Do, then checks the
 * rendered text, the page type, App.Api and the records in TrackingServer.Data. Saved values are
 * read back both from the server data and from the page on a later visit.
 */
using System;
using System.Globalization;
using System.Linq;
using DraroZo.Server;
using Phone = DraroZo.AndroidHost.Phone;
using Xunit;
using static DraroZo.Tests.DemoAccount;

namespace DraroZo.Tests
{
	/// <summary>
	/// The pages that HomePage and HomePageDetail open (issue 5), driven on the phone stand-in
	/// against the server stand-in.
	/// </summary>
	public class PagesTests
	{
		[Fact]
		public void SettingsSavesThePhonesNameOnTheServerAndShowsItOnTheNextVisit()
		{
			Phone lPhone = LogIn();
			lPhone.Do("menu 5");
			// Leaving with menu 0 and returning proves that the name is reloaded from the server
			// and was not just left in the box.
			lPhone.Do("type txtFriendlyName Pocket Phone");
			Assert.Contains("alert \"\": Settings Saved", lPhone.Do("tap btnSave"));
			lPhone.Do("answer OK");
			lPhone.Do("menu 0");

			string lScreen = lPhone.Do("menu 5");

			Assert.IsType<SettingsPage>(lPhone.CurrentPage);
			Assert.Contains("txtFriendlyName: entry \"Pocket Phone\"", lScreen);
			Assert.Contains(TrackingServer.Data.Phones, p => p.Name == "Pocket Phone");
		}

		[Fact]
		public void DeviceSettingsAreShownAndSavedOnTheServer()
		{
			Phone lPhone = LogIn();
			// List row 1 is the device with dbID 103, whose page shows its notes and DST setting.
			lPhone.Do("select lvwDevices 1");
			string lScreen = lPhone.Do("tap Settings");
			Assert.IsType<DevicePage>(lPhone.CurrentPage);
			Assert.Contains("txtNotes: entry \"Collar tag\"", lScreen);
			Assert.Contains("chkDST: on", lScreen);

			lPhone.Do("type txtMaxSpeed 30");
			lPhone.Do("type txtNotes Night walk");
			// chkDST starts on, so one toggle saves false.
			lPhone.Do("toggle chkDST");
			Assert.Contains("alert \"\": Settings Saved", lPhone.Do("tap btnSave"));

			TrackedDevice lDevice = TrackingServer.Data.Devices.Single(d => d.dbID == 103);
			Assert.Equal(30, lDevice.Extra["MaxSpeed"].GetInt32());
			Assert.Equal("Night walk", lDevice.Extra["Notes"].GetString());
			Assert.False(lDevice.Extra["DSTEnabled"].GetBoolean());
		}

		[Fact]
		public void HistoryShowsTheChosenDayInTheListAndOnTheReplayMap()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");
			lPhone.Do("tap History");
			DateTime lYesterday = DateTime.Today.AddDays(-1);

			// The date is typed in invariant form; the list then shows that day's four points,
			// dated as dd/MM/yyyy.
			string lScreen = lPhone.Do("date dtpDay " + lYesterday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

			Assert.Contains("lvwHistory: list 4 rows", lScreen);
			Assert.Contains("\"" + lYesterday.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 08:10:00\"", lScreen);
			CMMap lMap = (CMMap)lPhone.CurrentPage.FindByName("ReplayMap");
			// The replay map uses the selected device's History list itself, and its centre must
			// fall between the lowest and highest waypoint latitudes.
			Assert.Same(App.Api.SelectedDevice.History, lMap.Waypoints);
			Assert.InRange(lMap.VisibleRegion.Center.Latitude, lMap.Waypoints.Min(w => w.Lat), lMap.Waypoints.Max(w => w.Lat));
			Assert.Contains("ReplayMap.marker.1.window: info window \"Mill Lane, Testbury\"", lPhone.Do("tap ReplayMap.marker.1"));
		}

		[Fact]
		public void TheCameraPageShowsTheStreamAndSwitchesToAChosenChannel()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");
			string lScreen = lPhone.Do("tap imgCamera");
			Assert.IsType<CameraWebPage>(lPhone.CurrentPage);
			// Blue Van is AssetID 101; picking a channel reloads the stream URL, in either
			// direction.
			Assert.Contains("webCamera: web http://localhost:5080/tracking/LiveView?AssetID=101&Channel=0", lScreen);

			lScreen = lPhone.Do("pick cmbChannels 1");
			Assert.Contains("webCamera: web http://localhost:5080/tracking/LiveView?AssetID=101&Channel=1", lScreen);
			Assert.Contains("LiveView?AssetID=101&Channel=0", lPhone.Do("pick cmbChannels 0"));
			Assert.Contains("LiveView?AssetID=101&Channel=1", lPhone.Do("pick cmbChannels 1"));

			lPhone.Do("back");
			Assert.IsType<HomePageDetail>(lPhone.CurrentPage);
		}
	}
}

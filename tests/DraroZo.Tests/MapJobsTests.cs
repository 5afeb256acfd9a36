/*
 * Runs the home map and the device list through Phone.Do, then checks the rendered screen text,
 * the selected device in App.Api and the records in TrackingServer.Data. xUnit builds a new
 * instance for every test, so the constructor and Dispose wrap each one: they trim every tracker
 * to its last position and afterwards put the full lists back. Tests that add or change server
 * records read them back through Tracker and undo them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DraroZo.Server;
using Phone = DraroZo.AndroidHost.Phone;
using Xunit;
using static DraroZo.Tests.DemoAccount;

namespace DraroZo.Tests
{
	/// <summary>
	/// The jobs of the device list and the home map (issue 11), run on the phone stand-in
	/// against the server stand-in as a person runs them.
	/// </summary>
	public class MapJobsTests : IDisposable
	{
		// The trackers' positions in the data file, put back after each test.
		readonly Dictionary<TrackedDevice, List<Position>> mPositions;

		// Each test finds every tracker at its last position in the data file, whatever the hour.
		public MapJobsTests()
		{
			TrackingServer.Start();
			// Keyed by each device object, so Dispose can hand the same list instances back.
			mPositions = TrackingServer.Data.Devices.ToDictionary(d => d, d => d.Positions);
			foreach (TrackedDevice lDevice in mPositions.Keys)
			{
				lDevice.Positions = new List<Position> { lDevice.Positions.Last() };
			}
		}

		public void Dispose()
		{
			foreach (var lDevice in mPositions)
			{
				lDevice.Key.Positions = lDevice.Value;
			}
		}

		static TrackedDevice Tracker(string name)
		{
			// Single throws unless exactly one device has the name.
			return TrackingServer.Data.Devices.Single(d => d.Name == name);
		}

		[Fact]
		public void SearchKeepsTheMatchingDevicesAndClearingShowsAllAgain()
		{
			Phone lPhone = LogIn();

			// Typing dog keeps the one device whose name matches, which the list shows as DOG TAG,
			// so case does not matter.
			string lScreen = lPhone.Do("type txtSearch dog");
			Assert.Contains("lvwDevices: list 1 rows\n      0 \"DOG TAG\"", lScreen);

			// Clearing brings back all three rows, and the empty box shows its placeholder again.
			Assert.Contains("lvwDevices: list 3 rows", lPhone.Do("tap imgClearFilter"));
			Assert.Contains("txtSearch: entry (Search)", lPhone.Screen);
		}

		[Fact]
		public void ADeviceIsSelectedFromTheListAndTheDropdownAndTheBackdropReturnsToTheList()
		{
			Phone lPhone = LogIn();

			string lScreen = lPhone.Do("select lvwDevices 0");
			Assert.Contains("MainMap: map Street at 52.0406,-0.7594", lScreen);
			Assert.Contains("MainMap.0: pin \"Blue Van\"", lScreen);
			Assert.DoesNotContain("Subscription ends", lScreen);

			// Dropdown entry 3 is Red Car; only its pin and one circle are drawn, both at its
			// position, and unlike Blue Van it shows a subscription end date.
			lScreen = lPhone.Do("pick cmbDevice 3");
			Assert.Contains("1 pins\n      MainMap.0: pin \"Red Car\" 52.032,-0.771", lScreen);
			Assert.Contains("MainMap.circle.0: circle 52.032,-0.771", lScreen);
			Assert.DoesNotContain("MainMap.circle.1", lScreen);
			Assert.Contains("\"Subscription ends 30/06/2027\"", lScreen);
			Assert.Equal("Red Car", App.Api.SelectedDevice.Name);

			// Tapping the dropdown again returns to the full list.
			Assert.Contains("lvwDevices: list 3 rows", lPhone.Do("tap cmbDevice"));
		}

		[Fact]
		public void AllAssetsShowsEachTrackerOnceAndAnInfoWindowSelectsOne()
		{
			Phone lPhone = LogIn();

			string lScreen = lPhone.Do("menu 1");
			Assert.Contains("3 pins\n      MainMap.0: pin \"Blue Van\"", lScreen);
			Assert.Contains("picker \"All\"", lScreen);

			// Tapping pin 1 opens its info window with name and address; tapping that window
			// selects the device, which leaves one pin and names the device in the picker.
			Assert.Contains("MainMap.1.window: info window \"Dog Tag\" \"Park Lane, Testbury\"", lPhone.Do("tap MainMap.1"));
			lScreen = lPhone.Do("tap MainMap.1.window");
			Assert.Contains("1 pins\n      MainMap.0: pin \"Dog Tag\"", lScreen);
			Assert.Contains("picker \"Dog Tag\"", lScreen);
		}

		[Fact]
		public void ArmingAndDisarmingReachTheServerButAnAutoArmedDeviceIsLeftAlone()
		{
			TrackedDevice lTag = Tracker("Dog Tag");
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");

			// Each Yes must change MotionAlarmEnabled on the server's record, and the question's
			// wording follows the current state.
			Assert.Contains("alert \"\": Arm the motion alarm of this device? [Yes / No]", lPhone.Do("tap imgArm"));
			lPhone.Do("answer Yes");
			Assert.True(Tracker("Blue Van").MotionAlarmEnabled);
			Assert.Contains("alert \"\": Disarm the motion alarm of this device? [Yes / No]", lPhone.Do("tap imgArm"));
			lPhone.Do("answer Yes");
			Assert.False(Tracker("Blue Van").MotionAlarmEnabled);

			lPhone.Do("pick cmbDevice 2");
			// A device that arms itself gets an explanation instead, and its server flag stays
			// false.
			Assert.Contains("alert \"\": This device arms itself automatically, so it cannot be armed or disarmed by hand [OK]", lPhone.Do("tap imgArm"));
			lPhone.Do("answer OK");
			Assert.False(lTag.MotionAlarmEnabled);
		}

		[Fact]
		public void TheMapToolsSwitchTypeTrafficAndZonesAndOpenStreetView()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 1");

			// The tools keep each other's state: traffic shows on the Hybrid map, and turning
			// zones off again leaves the map type as it was.
			Assert.Contains("MainMap: map Hybrid", lPhone.Do("tap imgMapType"));
			Assert.Contains("m, traffic, 1 pins", lPhone.Do("tap imgTraffic"));
			Assert.Contains("marker \"Depot\" 52.0406,-0.7594", lPhone.Do("tap imgFence"));
			Assert.Contains("browser: http://maps.google.com/maps?q=&layer=c&cbll=52.0376,-0.7628&cbp=12,0,0,0,0", lPhone.Do("tap imgStreet"));

			string lScreen = lPhone.Do("tap imgFence");
			Assert.DoesNotContain("marker \"Depot\"", lScreen);
			Assert.Contains("MainMap: map Hybrid", lScreen);
		}

		[Fact]
		public void TappingAZoneOnTheHomeMapShowsItsName()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 1");
			lPhone.Do("tap imgFence");

			// Circles, areas and markers are numbered separately, and each tap alerts with that
			// zone's name.
			Assert.Contains("alert \"\": School zone [OK]", lPhone.Do("tap MainMap.circle.1"));
			lPhone.Do("answer OK");
			Assert.Contains("alert \"\": Testbury Park [OK]", lPhone.Do("tap MainMap.area.0"));
			lPhone.Do("answer OK");
			Assert.Contains("alert \"\": Depot [OK]", lPhone.Do("tap MainMap.marker.0"));
		}

		[Fact]
		public void AZoneMadeOnZonesIsShownOnTheHomeMap()
		{
			try
			{
				Phone lPhone = LogIn();
				lPhone.Do("select lvwDevices 0");
				lPhone.Do("tap imgFence");
				lPhone.Do("menu 3");
				lPhone.Do("wait 1");
				lPhone.Do("tap imgNew");
				lPhone.Do("answer Circle");
				lPhone.Do("answer Search for a postcode");
				// The circle is placed by postcode search; back on the home map it should appear
				// at that postcode's position with a 100 m radius.
				lPhone.Do("answer DZ2 3CC");
				lPhone.Do("type txtName Lowfield circle");
				lPhone.Do("tap Save");
				lPhone.Do("answer OK");

				string lScreen = lPhone.Do("back");

				Assert.IsType<HomePageDetail>(lPhone.CurrentPage);
				Assert.Contains("circle 52.0193,-0.7926 100m", lScreen);
			}
			finally
			{
				// The new zone is removed from the shared data even if an assertion fails.
				TrackingServer.Data.Fences.RemoveAll(f => f.Name == "Lowfield circle");
			}
		}

		[Fact]
		public void FollowGoesFromTheDeviceToThePhoneToBothAndToAllThenBack()
		{
			Phone lPhone = Phone.Start();
			// The phone's GPS position is set before login so that following the phone has a fix
			// to use.
			lPhone.Do("gps 52.05 -0.70");
			LogIn(lPhone);
			lPhone.Do("select lvwDevices 0");

			Assert.Contains("map Street at 52.05,-0.7 within 805m", lPhone.Do("tap imgFollow"));
			Assert.Contains("map Street at 52.06,-0.72 within 805m", lPhone.Do("gps 52.06 -0.72"));
			// The next tap shows both, centred on the midpoint: (52.0406 + 52.06) / 2 = 52.0503
			// and (-0.7594 - 0.72) / 2 = -0.7397, with a wider radius.
			Assert.Contains("map Street at 52.0503,-0.7397 within 2073m", lPhone.Do("tap imgFollow"));
			// This tap shows all; one more tap returns to the device's own position.
			lPhone.Do("tap imgFollow");
			Assert.Contains("map Street at 52.0406,-0.7594", lPhone.Do("tap imgFollow"));
		}

		[Fact]
		public void ACommandNeedsAChoiceAndIsSent()
		{
			TrackedDevice lVan = Tracker("Blue Van");
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");
			lPhone.Do("tap Commands");

			// Saving with no command chosen is refused before anything is sent.
			Assert.Contains("alert \"\": Please select a command [OK]", lPhone.Do("tap btnSave"));
			lPhone.Do("answer OK");
			lPhone.Do("select lvwCommands 1");
			Assert.Contains("alert \"\": Command sent [OK]", lPhone.Do("tap btnSave"));
			Assert.StartsWith("Report every minute sent", lVan.LastCommandText);
		}

		[Fact]
		public void AlertHistoryListsTheMessagesBetweenTheChosenDates()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");
			Assert.Contains("lvwHistory: list 3 rows", lPhone.Do("tap Alert History"));

			// The from-date is typed in invariant yyyy-MM-dd form, so the command reads the same
			// under any culture; the list then holds one message.
			string lScreen = lPhone.Do("date dtpFrom " + DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

			Assert.Contains("lvwHistory: list 1 rows", lScreen);
			Assert.Contains("\"Blue Van stopped at Depot Road, Testbury\"", lScreen);
		}

		[Fact]
		public void TheRefreshMovesTheMarkerWithTheMapAndShowsTheOtherPhones()
		{
			Phone lPhone = LogIn();
			lPhone.Do("select lvwDevices 0");
			// The server's position list is replaced after login, so only the periodic refresh can
			// bring the new point to the phone.
			Tracker("Blue Van").Positions = new List<Position>
			{
				new Position { Day = -1, Time = "00:00:00", Lat = 52.045, Lon = -0.752, Speed = 30, Heading = 45, BatteryLevel = 88, GPSAccuracy = 5, msgtype = 99, Location = "Mill Lane, Testbury" }
			};

			string lScreen = lPhone.Do("wait 6");

			Assert.Contains("map Street at 52.045,-0.752", lScreen);
			Assert.Contains("MainMap.0: pin \"Blue Van\" 52.045,-0.752", lScreen);
			Assert.Contains("pin \"Second phone\" 52.042,-0.755", lScreen);
			// An empty ErrorLog shows that no call failed during the refresh.
			Assert.Empty(App.Api.ErrorLog);
		}
	}
}

/*
 * Exercises the zones page end to end: each test logs in, opens menu 3, and creates, renames,
 * assigns devices to or deletes fences, then checks TrackingServer.Data.Fences directly. The
 * constructor starts the server and snapshots its fences as JSON, and Dispose restores that
 * snapshot, so every test begins from the same zones whatever the previous one saved or deleted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using DraroZo.Server;
using Phone = DraroZo.AndroidHost.Phone;
using Xunit;
using static DraroZo.Tests.DemoAccount;

namespace DraroZo.Tests
{
	/// <summary>
	/// The ZONES page (EditFencesPage): its map page (FencesMap.html) runs in the WebView
	/// renderer's Jint, against the server stand-in's fences.
	/// </summary>
	public class ZonesTests : IDisposable
	{
		// The server's zones as each test finds them; it leaves them so for the tests after it.
		readonly string mFences;

		public ZonesTests()
		{
			TrackingServer.Start();
			// Held as a JSON string, the snapshot cannot be altered by the server's later changes
			// to its fences.
			mFences = JsonSerializer.Serialize(TrackingServer.Data.Fences, ServerData.Options);
		}

		public void Dispose()
		{
			TrackingServer.Data.Fences = JsonSerializer.Deserialize<List<Server.Fence>>(mFences, ServerData.Options);
		}

		// Logged in with the data file's account, on ZONES once its map answers PageReady (the page
		// polls it every half second).
		private static Phone Zones()
		{
			Phone lPhone = LogIn();
			lPhone.Do("menu 3");
			// The wait gives the map page time to answer PageReady before any command reaches it.
			lPhone.Do("wait 1");
			return lPhone;
		}

		[Fact]
		public void ACircleZoneIsMadeAtAPostcode()
		{
			Phone lPhone = Zones();
			Assert.Contains("choose \"Fence Type\"", lPhone.Do("tap imgNew"));
			lPhone.Do("answer Circle");
			Assert.Contains("prompt \"Search for a postcode\"", lPhone.Do("answer Search for a postcode"));
			// The postcode lookup sets the circle's centre; the asserts below expect 52.0535,
			// -0.7382 and radius 0.1.
			lPhone.Do("answer DZ1 2BB");
			lPhone.Do("type txtName Market circle");

			Assert.Contains("alert \"\": Fence successfully created", lPhone.Do("tap Save"));
			Assert.Contains("\"Market circle\"", lPhone.Do("answer OK"));
			var lFence = Assert.Single(TrackingServer.Data.Fences, f => f.Name == "Market circle");
			Assert.Equal(52.0535, lFence.Path.Single().Latitude);
			Assert.Equal(-0.7382, lFence.Path.Single().Longitude);
			Assert.Equal(0.1, lFence.Radius);
		}

		[Fact]
		public void AZonesNameIsEdited()
		{
			Phone lPhone = Zones();
			// Row 1's Editor opens the fence with DBID 2, so the asserts fetch it by that id and
			// check that its radius and centre survive the rename.
			Assert.Contains("txtName: entry \"School zone\"", lPhone.Do("tap lvwFences.1.Editor"));
			lPhone.Do("type txtName Schoolyard");

			Assert.Contains("alert \"\": Fence successfully saved", lPhone.Do("tap Save"));
			lPhone.Do("answer OK");
			var lFence = TrackingServer.Data.Fences.Single(f => f.DBID == 2);
			Assert.Equal("Schoolyard", lFence.Name);
			Assert.Equal(0.25, lFence.Radius);
			Assert.Equal(52.0472, lFence.Path.Single().Latitude);
		}

		[Fact]
		public void OnAPhoneThatWritesDecimalCommasZonesKeepTheirPlace()
		{
			// Under de-DE, decimals are written with commas; saving and reading back must still
			// give 52.0472.
			CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
			try
			{
				Phone lPhone = Zones();
				lPhone.Do("tap lvwFences.1.Editor");
				lPhone.Do("tap Save");
				lPhone.Do("answer OK");
				Assert.Equal(52.0472, TrackingServer.Data.Fences.Single(f => f.DBID == 2).Path.Single().Latitude);

				// The map is now centred on that zone.
				lPhone.Do("tap imgNew");
				lPhone.Do("answer Circle");
				// The map is centred on the edited zone, so the current location is that zone's
				// centre, 52.0472, -0.748.
				lPhone.Do("answer Use current location");
				lPhone.Do("type txtName Here");
				lPhone.Do("tap Save");
				var lFence = Assert.Single(TrackingServer.Data.Fences, f => f.Name == "Here");
				Assert.Equal(52.0472, lFence.Path.Single().Latitude);
				Assert.Equal(-0.748, lFence.Path.Single().Longitude);
				Assert.Equal(0.1, lFence.Radius);
			}
			finally
			{
				CultureInfo.DefaultThreadCurrentCulture = null;
			}
		}

		[Fact]
		public void ADeviceIsAddedToAZoneFromThePopUp()
		{
			Phone lPhone = Zones();
			lPhone.Do("tap lvwFences.1.Editor");
			lPhone.Do("tap Add Device");
			lPhone.Do("select lvwAddDevice 1");

			// The second Add Device tap confirms the pop-up choice, and after Save the fence's
			// AppliesToDevices contains 103.
			Assert.Contains("cmbDevices: picker \"Red Car\"\n      0 Blue Van\n      1 Dog Tag", lPhone.Do("tap Add Device"));
			lPhone.Do("tap Save");
			Assert.Contains("103", TrackingServer.Data.Fences.Single(f => f.DBID == 2).AppliesToDevices);
		}

		[Fact]
		public void AZoneIsDeletedOnceConfirmed()
		{
			Phone lPhone = Zones();
			// Delete first asks for confirmation, and only Confirm removes the fence with DBID 3.
			Assert.Contains("Are you sure you want to delete fence 'Testbury Park'", lPhone.Do("tap lvwFences.2.Delete"));

			Assert.Contains("alert \"\": Fence successfully deleted", lPhone.Do("answer Confirm"));
			Assert.DoesNotContain("Testbury Park", lPhone.Do("answer OK"));
			Assert.DoesNotContain(TrackingServer.Data.Fences, f => f.DBID == 3);
		}

		[Fact]
		public void AnEmptyPostcodeCancelsTheNewZone()
		{
			Phone lPhone = Zones();
			int lFences = TrackingServer.Data.Fences.Count;
			lPhone.Do("tap imgNew");
			lPhone.Do("answer Circle");
			lPhone.Do("answer Search for a postcode");

			// An empty postcode abandons the new zone: the editor grid closes, the list returns,
			// nothing is added, and imgNew starts over.
			string lScreen = lPhone.Do("answer");

			Assert.DoesNotContain("grdFence", lScreen);
			Assert.Contains("lvwFences", lScreen);
			Assert.Equal(lFences, TrackingServer.Data.Fences.Count);
			Assert.Contains("choose \"Fence Type\"", lPhone.Do("tap imgNew"));
		}
	}
}

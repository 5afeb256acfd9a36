/*
 * Calls ApiAccess directly against the tracking server, with no phone in between. LoggedIn starts
 * the server and asserts a successful demo login, so each test that uses it begins with
 * CurrentLogin set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DraroZo.Server;
using Xunit;

namespace DraroZo.Tests
{
	/// <summary>
	/// The app's client (ApiAccess) against the tracking server stand-in, logged in with the
	/// account of stubs/Server/data.json.
	/// </summary>
	public class ServerJobsTests
	{
		private static async Task<ApiAccess> LoggedIn()
		{
			TrackingServer.Start();
			var lApi = new ApiAccess();
			Assert.Equal(LoginResult.Success, await lApi.Login("demo", "Track-2026"));
			return lApi;
		}

		[Fact]
		public async Task LoginWithAWrongPasswordIsRefused()
		{
			TrackingServer.Start();
			var lApi = new ApiAccess();

			// A refused login leaves CurrentLogin null.
			Assert.Equal(LoginResult.Invalid, await lApi.Login("demo", "not-the-password"));
			Assert.Null(lApi.CurrentLogin);
		}

		[Fact]
		public async Task AFenceIsAddedThenDeleted()
		{
			var lApi = await LoggedIn();
			// DBID 0 asks for a new fence; its radius is given in metres.
			var lNew = new Fence
			{
				DBID = 0,
				Name = "Test circle",
				Path = new List<Location> { new Location { Latitude = 52.05, Longitude = -0.75 } },
				RadiusMetres = 150,
				AppliesToDevices = new List<string> { "101" }
			};

			Assert.True(await lApi.UpdateFence(lNew));
			Assert.True(await lApi.GetFences());
			var lAdded = Assert.Single(lApi.Fences, x => x.Name == "Test circle");
			// The radius comes back in kilometres, so 150 m reads as 0.15, and the fence belongs
			// to the logged-in account.
			Assert.Equal(0.15, lAdded.Radius);
			Assert.Equal(lApi.CurrentLogin.AccountID, lAdded.AccountID);

			lAdded.Delete = true;
			Assert.True(await lApi.UpdateFence(lAdded));
			Assert.True(await lApi.GetFences());
			Assert.DoesNotContain(lApi.Fences, x => x.Name == "Test circle");
			// Once the fence is deleted, updating it again fails.
			Assert.False(await lApi.UpdateFence(lAdded));
		}

		[Fact]
		public async Task ACommandWithAWrongCommandPasswordIsNotSent()
		{
			var lApi = await LoggedIn();
			// The command password 0000 does not match the server's, so the command is refused
			// with this message.
			var lVan = new CMDevice { dbID = 101, Name = "Blue Van", CommandPassword = "0000" };

			var lResult = await lApi.SendCommand(lVan, 1);

			Assert.False(lResult.Success);
			Assert.Equal("The command password is not correct", lResult.Message);
		}
	}
}

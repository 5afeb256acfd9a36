/*
 * Drives the app's account screens through Phone.Do text commands, then checks the rendered screen
 * text, the page type, App.Api state and the shared TrackingServer.Data records. Most tests start
 * from LogIn, which returns a phone already on the home page; the others start a fresh phone with
 * Phone.Start. Tests that change the demo account or this phone's server record save the old value
 * first and put it back in a finally block, because every test shares the same server data. Screen
 * lines are matched as exact substrings, so a change in a label's wording or an alert's buttons
 * breaks them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using DraroZo.Server;
using Phone = DraroZo.AndroidHost.Phone;
using Xunit;
using static DraroZo.Tests.DemoAccount;

namespace DraroZo.Tests
{
	/// <summary>
	/// The account side of issue 11, run on the phone stand-in as a person runs it: remembered and
	/// automatic login, the server URL and app settings behind the logo, account settings,
	/// password, add device, the menu's links, notifications and sign out.
	/// </summary>
	public class AccountJobsTests
	{
		// Eight quick taps on the logo open the server URL page.
		static string OpenServerUrl(Phone phone)
		{
			// Seven taps build up the count, and only the eighth tap's screen is returned, so
			// callers see the page it opens.
			for (int i = 0; i < 7; i++)
			{
				phone.Do("tap imgLogo");
			}
			return phone.Do("tap imgLogo");
		}

		[Fact]
		public void RememberMeKeepsTheAccountAutoLoginSkipsTheLoginPageOnTheNextLaunchAndSignOutReturnsToIt()
		{
			Phone lPhone = Phone.Start();
			lPhone.Do("type txtAccount demo");
			lPhone.Do("type txtPassword Track-2026");
			// chkLogin remembers the account; the relaunch below should bring the name back into
			// txtAccount but still stop on the login page.
			lPhone.Do("toggle chkLogin");
			lPhone.Do("tap Login");

			Assert.Contains("txtAccount: entry \"demo\"", lPhone.Do("relaunch"));
			Assert.IsType<MainPage>(lPhone.CurrentPage);
			// The next relaunch goes straight to the home page only when chkAutoLogin is also set.
			lPhone.Do("toggle chkAutoLogin");
			lPhone.Do("tap Login");
			lPhone.Do("relaunch");

			Assert.IsType<HomePageDetail>(lPhone.CurrentPage);
			// Menu entry 8 signs out and clears the login, yet the remembered account and password
			// stay filled in, the password shown as ten asterisks, one for each character of
			// Track-2026.
			string lScreen = lPhone.Do("menu 8");
			Assert.IsType<MainPage>(lPhone.CurrentPage);
			Assert.Null(App.Api.CurrentLogin);
			Assert.Contains("txtAccount: entry \"demo\"", lScreen);
			Assert.Contains("txtPassword: entry \"**********\"", lScreen);
		}

		[Fact]
		public void BackOnTheHomePageAsksToLogOutAndBackAgainCancelsTheQuestion()
		{
			Phone lPhone = LogIn();
			// The first back raises the log-out question and a second back closes it, leaving the
			// home page in place; answering Yes moves to the login page.
			Assert.Contains("alert \"\": Log out [Yes / No]", lPhone.Do("back"));

			Assert.DoesNotContain("alert", lPhone.Do("back"));
			Assert.IsType<HomePageDetail>(lPhone.CurrentPage);

			lPhone.Do("back");
			Assert.DoesNotContain("alert", lPhone.Do("answer Yes"));
			Assert.IsType<MainPage>(lPhone.CurrentPage);
		}

		[Fact]
		public void TheServerUrlSetBehindTheLogoIsWhereLoginGoesAfterARelaunch()
		{
			Phone lPhone = Phone.Start();
			OpenServerUrl(lPhone);
			Assert.IsType<ServerUrlPage>(lPhone.CurrentPage);
			// Nothing answers at this local address, so a failed login later proves that the saved
			// URL was used instead of the default.
			lPhone.Do("type txtCustom http://127.0.0.1:9/api/");
			lPhone.Do("tap OK");

			// The relaunch checks that the URL outlives a restart; reopening the page afterwards
			// must still show it.
			lPhone.Do("relaunch");
			lPhone.Do("type txtAccount demo");
			lPhone.Do("type txtPassword Track-2026");
			string lScreen = lPhone.Do("tap Login");

			Assert.IsType<MainPage>(lPhone.CurrentPage);
			Assert.Contains("lblError: \"Unable to reach server. Please check your network settings.\"", lScreen);
			Assert.Contains("txtCustom: entry \"http://127.0.0.1:9/api/\"", OpenServerUrl(lPhone));
		}

		[Fact]
		public void AppSettingsSetTheTimeoutAndShowAndClearTheCallLog()
		{
			Phone lPhone = Phone.Start();
			lPhone.Do("type txtAccount demo");
			// A login without a password still adds a call to the log, which is read further down.
			lPhone.Do("tap Login");
			OpenServerUrl(lPhone);
			// The app settings button is reached only after ticking chkAppSettings on the server
			// URL page.
			lPhone.Do("toggle chkAppSettings");
			lPhone.Do("tap btnAppSettings");

			// Choosing entry 2 of the timeout list should set ApiTimeout to 30.
			lPhone.Do("pick cmbTimeout 2");
			Assert.Equal(30, App.Api.ApiTimeout);
			string lScreen = lPhone.Do("tap Call Log");
			Assert.Contains("lblTitle: \"Call Log\"", lScreen);
			// The logged login call shows the account name but masks the password as three
			// asterisks.
			Assert.Contains("api/MobileApp/Login?AccountName=demo&AccountPassword=***", lScreen);

			lScreen = lPhone.Do("tap Clear Log");
			Assert.Contains("lvwLog: list 0 rows", lScreen);
			Assert.Empty(App.Api.CallLog);
		}

		[Fact]
		public void AccountSettingsSaveAChosenLanguageOnTheServer()
		{
			Account lAccount = TrackingServer.Data.Accounts.Single(a => a.Username == "demo");
			// A copy of Extra is taken because saving writes Lang into the server's account
			// record, and the finally block puts the copy back.
			var lBefore = new Dictionary<string, JsonElement>(lAccount.Extra);
			try
			{
				Phone lPhone = LogIn();
				lPhone.Do("menu 5");
				lPhone.Do("tap AccountGrid");
				Assert.IsType<AccountSettingsPage>(lPhone.CurrentPage);
				lPhone.Do("tap LanguageGrid");
				// Row 1 of the language list is French, and that index is what reaches the server
				// as Lang.
				lPhone.Do("select lvwSettings 1");
				Assert.Contains("lblLanguage: \"French\"", lPhone.Do("back"));

				string lScreen = lPhone.Do("tap btnSave");

				Assert.Contains("alert \"\": The new language shows after the next login [OK]", lScreen);
				Assert.Equal(1, lAccount.Extra["Lang"].GetInt32());
				lPhone.Do("answer OK");
				Assert.IsType<SettingsPage>(lPhone.CurrentPage);
			}
			finally
			{
				lAccount.Extra = lBefore;
			}
		}

		// The new password has characters that mean something in a URL; it is kept whole and
		// logs in.
		[Fact]
		public void ChangePasswordRefusesAMismatchAndChangesItOnTheServer()
		{
			Account lAccount = TrackingServer.Data.Accounts.Single(a => a.Username == "demo");
			try
			{
				Phone lPhone = LogIn();
				lPhone.Do("menu 5");
				lPhone.Do("tap PasswordGrid");
				Assert.IsType<ChangePasswordPage>(lPhone.CurrentPage);
				lPhone.Do("type txtOld Track-2026");
				lPhone.Do("type txtNew Track&2027+#");
				// The confirmation differs from the new password, so saving must be refused and
				// the server's password left as it was.
				lPhone.Do("type txtConfirm Track-2028");
				Assert.Contains("alert \"\": The new password and its confirmation do not match [OK]", lPhone.Do("tap btnSave"));
				lPhone.Do("answer OK");
				Assert.Equal("Track-2026", lAccount.Password);

				lPhone.Do("type txtConfirm Track&2027+#");
				Assert.Contains("alert \"\": Password changed [OK]", lPhone.Do("tap btnSave"));
				Assert.Equal("Track&2027+#", lAccount.Password);
				lPhone.Do("answer OK");
				Assert.IsType<SettingsPage>(lPhone.CurrentPage);

				// Signing out and back in with the new password shows that the server stored
				// exactly what was typed.
				lPhone.Do("menu 8");
				lPhone.Do("type txtAccount demo");
				lPhone.Do("type txtPassword Track&2027+#");
				lPhone.Do("tap Login");
				Assert.IsType<HomePageDetail>(lPhone.CurrentPage);
			}
			finally
			{
				// The password is put back in any case so other tests can still log in with the
				// demo password.
				lAccount.Password = "Track-2026";
			}
		}

		[Fact]
		public void AddDeviceAsksForTheMissingDetails()
		{
			Phone lPhone = LogIn();
			lPhone.Do("menu 5");
			lPhone.Do("tap AddDeviceGrid");
			Assert.IsType<AddDevicePage>(lPhone.CurrentPage);

			// The email is checked before the IMEI; once an email is typed, the next missing
			// detail is named.
			Assert.Contains("alert \"Missing Details\": Please enter your email address [OK]", lPhone.Do("tap btnSave"));
			lPhone.Do("answer OK");
			lPhone.Do("type txtEmail owner@example.invalid");
			Assert.Contains("alert \"Missing Details\": Please enter the IMEI of the device [OK]", lPhone.Do("tap btnSave"));
		}

		[Fact]
		public void TheMenusAddTopUpAndHelpEntriesOpenTheAccountsLinks()
		{
			Phone lPhone = LogIn();

			// Each expected link ends in a newline, so the match fails if anything follows the
			// URL.
			Assert.Contains("browser: http://localhost:5080/tracking/AddDevice\n", lPhone.Do("menu 2"));
			// The top-up link carries the account name and the UID of the device selected here,
			// row 1 of the list.
			lPhone.Do("select lvwDevices 1");
			Assert.Contains("browser: http://localhost:5080/tracking/TopUp?Account=demo&UID=DZ-0103\n", lPhone.Do("menu 6"));
			Assert.Contains("browser: http://localhost:5080/tracking/Help\n", lPhone.Do("menu 7"));
		}

		[Fact]
		public void NotificationsSaveTheChosenTypesOnTheServer()
		{
			Phone lPhone = LogIn();
			// The name is written in full because Phone in this file means the app host's phone;
			// the record is found by this app's SerialNo.
			DraroZo.Server.Phone lOnServer = TrackingServer.Data.Phones.Single(p => p.Serial == ApiAccess.SerialNo);
			int lBefore = lOnServer.PushValue;
			try
			{
				lPhone.Do("menu 4");
				Assert.IsType<PushSettingsPage>(lPhone.CurrentPage);
				// Toggling fence alerts and saving should clear the bit with value 2 in the
				// phone's PushValue and leave every other bit as it was.
				lPhone.Do("toggle Fence alerts");

				Assert.Contains("alert \"\": Settings Saved [OK]", lPhone.Do("tap btnSave"));
				Assert.Equal(lBefore & ~2, lOnServer.PushValue);
			}
			finally
			{
				lOnServer.PushValue = lBefore;
			}
		}
	}
}

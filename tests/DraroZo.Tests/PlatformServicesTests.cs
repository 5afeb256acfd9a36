/*
 * Reaches the platform services from inside the running app: asset loading for the login page, the
 * phone's GPS for routes, screen density for dragging the zone panel, and the entry popup. UI work
 * that a test starts itself goes through MainLoop.Main.Invoke so that it runs on the app's loop.
 */
using System.Globalization;
using System.Linq;
using DraroZo.AndroidHost;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static DraroZo.Tests.DemoAccount;

namespace DraroZo.Tests
{
	/// <summary>
	/// The services 004 registers for 003 (ILocation, IContent, IDeviceDisplay, IEntryPopupLoader)
	/// reached in the running app on the phone stand-in.
	/// </summary>
	public class PlatformServicesTests
	{
		[Fact]
		public void TheLoginPageLoadsItsContentFromTheAssets()
		{
			var lPhone = Phone.Start();

			var lWeb = lPhone.CurrentPage.FindByName<CMWebView>("webLogin");

			Assert.Equal("file:///android_asset/", ((HtmlWebViewSource)lWeb.Source).BaseUrl);
		}

		// Also on a phone whose language writes decimal commas.
		[Theory]
		[InlineData(null)]
		[InlineData("de-DE")]
		public void ARouteStartsAtThePhonesGpsPosition(string culture)
		{
			// Threads started after this use the chosen culture, so German decimal commas reach
			// the app; the finally block restores the default for later tests.
			CultureInfo.DefaultThreadCurrentCulture = culture == null ? null : new CultureInfo(culture);
			try
			{
				var lPhone = Phone.Start();
				lPhone.Do("gps 52.04 -0.76");
				LogIn(lPhone);
				lPhone.Do("select lvwDevices 0");
				lPhone.Do("tap imgRoute");

				var lMap = ((IElementController)lPhone.CurrentPage).Descendants().OfType<CMMap>().First();
				// The route's first point must equal the GPS fix exactly, whatever the culture.
				Assert.Equal(52.04, lMap.Route.First().Latitude);
				Assert.Equal(-0.76, lMap.Route.First().Longitude);
			}
			finally
			{
				CultureInfo.DefaultThreadCurrentCulture = null;
			}
		}

		[Fact]
		public void AZonePanelDragIsScaledByTheScreenDensity()
		{
			var lPhone = LogIn();
			lPhone.Do("menu 3");
			var lPage = (EditFencesPage)lPhone.CurrentPage;
			var lPanel = (Grid)lPage.FindByName<BoxView>("boxDrag").Parent;
			var lDrag = (IPanGestureController)lPanel.GestureRecognizers.OfType<PanGestureRecognizer>().Single();

			// A finger drags the panel 10 points up; the phone's density is 1.
			MainLoop.Main.Invoke(() =>
			{
				lDrag.SendPanStarted(lPanel, 1);
				lDrag.SendPan(lPanel, 0, -10, 1);
			});

			// With a density of 1 the 10-point drag is not scaled, so row 2 of MapGrid ends at
			// 290.
			Assert.Equal(290, lPage.FindByName<Grid>("MapGrid").RowDefinitions[2].Height.Value);
		}

		[Fact]
		public void APopupsAnswerReachesItsPopupClosed()
		{
			var lPhone = Phone.Start();
			EntryPopupClosedArgs lClosed = null;
			var lPopup = new EntryPopup("Server", "http://localhost:5080/api/");
			lPopup.PopupClosed += (sender, e) => lClosed = e;

			// The popup is shown on the app loop; answering enters the text and closes it with OK,
			// and PopupClosed reports both.
			MainLoop.Main.Invoke(lPopup.Show);
			lPhone.Do("answer http://127.0.0.1:5080/api/");

			Assert.Equal("http://127.0.0.1:5080/api/", lClosed.Text);
			Assert.Equal("OK", lClosed.Button);
		}
	}
}

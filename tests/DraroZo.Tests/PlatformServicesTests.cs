using System.Linq;
using Android.Runtime;
using DraroZo.AndroidHost;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DraroZo.Tests
{
	/// <summary>
	/// The services 004 registers for 003 (ILocation, IContent, IDeviceDisplay, IEntryPopupLoader)
	/// and BLE tagging, reached in the running app on the phone stand-in.
	/// </summary>
	public class PlatformServicesTests
	{
		private static T Find<T>(Element element) where T : Element
		{
			if (element is T lFound)
			{
				return lFound;
			}
			return ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(e => e != null);
		}

		// With the data file's account.
		private static void LogIn(Phone phone)
		{
			phone.Do("type txtAccount demo");
			phone.Do("type txtPassword Track-2026");
			phone.Do("tap Login");
		}

		[Fact]
		public void TheLoginPageLoadsItsContentFromTheAssets()
		{
			var lPhone = Phone.Start();

			var lWeb = lPhone.CurrentPage.FindByName<CMWebView>("webLogin");

			Assert.Equal("file:///android_asset/", ((HtmlWebViewSource)lWeb.Source).BaseUrl);
		}

		[Fact]
		public void ARouteStartsAtThePhonesGpsPosition()
		{
			var lPhone = Phone.Start();
			lPhone.Do("gps 52.04 -0.76");
			LogIn(lPhone);
			lPhone.Do("select lvwDevices 0");
			lPhone.Do("tap imgRoute");

			var lMap = Find<CMMap>(lPhone.CurrentPage);
			Assert.Equal(52.04, lMap.Route.First().Latitude);
			Assert.Equal(-0.76, lMap.Route.First().Longitude);
		}

		[Fact]
		public void AZonePanelDragIsScaledByTheScreenDensity()
		{
			var lPhone = Phone.Start();
			LogIn(lPhone);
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

			Assert.Equal(290, lPage.FindByName<Grid>("MapGrid").RowDefinitions[2].Height.Value);
		}

		[Fact]
		public void APopupsAnswerReachesItsPopupClosed()
		{
			var lPhone = Phone.Start();
			EntryPopupClosedArgs lClosed = null;
			var lPopup = new EntryPopup("Server", "http://localhost:5080/api/");
			lPopup.PopupClosed += (sender, e) => lClosed = e;

			MainLoop.Main.Invoke(lPopup.Show);
			lPhone.Do("answer http://127.0.0.1:5080/api/");

			Assert.Equal("http://127.0.0.1:5080/api/", lClosed.Text);
			Assert.Equal("OK", lClosed.Button);
		}

		[Fact]
		public void TaggingAdvertisesTheBeaconUntilStopped()
		{
			const string lUid = "2f234454-cf6d-4a0f-adf2-f4911ba9ffa6";
			var lPhone = Phone.Start();
			var lBle = App.Api.BleAdvertising;

			MainLoop.Main.Invoke(() => lBle.Start(lUid, 7, 9));
			lPhone.Do("show");

			Assert.True(lBle.IsAdvertising);
			Assert.Contains(lUid + " 7 9 txPower=-71 layout=m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24", JNIEnv.Advertising);

			MainLoop.Main.Invoke(() => lBle.Stop(true));

			Assert.False(lBle.IsAdvertising);
			Assert.DoesNotContain(lUid + " 7 9 txPower=-71 layout=m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24", JNIEnv.Advertising);
		}
	}
}

using Android.App;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace DraroZo.Droid
{
    [Activity(Label = "DraroZo", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Forms.Init(this, bundle);
            // The beacon service, its intents and its notification read these.
            CMApp.MainActivity = this;
            CMApp.AppIcon = Resource.Drawable.icon;
            // What ApiAccess and the pages read of this platform: its type (sent with the push
            // token), the name prefix of 003's embedded images (the other users' marker), and the
            // location permission, which Android grants this app.
            ApiAccess.OS = OSTypeEnum.Android;
            ApiAccess.ResourceSource = "PriraLia.Resources.Content.";
            ApiAccess.LocationAllowed = true;
            LoadApplication(new App());
            ((LocationManager)GetSystemService(LocationService)).RequestLocationUpdates(LocationManager.GpsProvider, 0, 0, new LocationDroid());
            App.Api.BleAdvertising = new BleBeacon();
        }
    }
}

using Android.App;
using Android.Content.PM;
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
            LoadApplication(new App());
            App.Api.BleAdvertising = new BleBeacon();
        }
    }
}

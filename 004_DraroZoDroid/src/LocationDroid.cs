using System.Threading.Tasks;
using Android.Content;
using Android.Locations;
using Xamarin.Forms;

[assembly: Dependency(typeof(DraroZo.Droid.LocationDroid))]

namespace DraroZo.Droid
{
    /// <summary>
    /// The phone's position: the GPS provider's last known fix, or null when it has none; as a
    /// listener, each new fix becomes the app's current location.
    /// </summary>
    public class LocationDroid : Java.Lang.Object, ILocation, ILocationListener
    {
        public void OnLocationChanged(Android.Locations.Location location)
        {
            App.Instance.CurrentLocation = new Coordinates { Latitude = location.Latitude, Longitude = location.Longitude };
        }

        public Task<Coordinates> MyLocation()
        {
            Coordinates lResult = null;
            var lManager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
            var lFix = lManager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (lFix != null)
            {
                lResult = new Coordinates { Latitude = lFix.Latitude, Longitude = lFix.Longitude };
            }
            return Task.FromResult(lResult);
        }
    }
}

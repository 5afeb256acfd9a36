using System.Threading.Tasks;
using Android.Content;
using Android.Locations;
using Xamarin.Forms;

[assembly: Dependency(typeof(DraroZo.Droid.LocationDroid))]

namespace DraroZo.Droid
{
    /// <summary>
    /// The phone's position: the GPS provider's last known fix, or null when it has none.
    /// </summary>
    public class LocationDroid : ILocation
    {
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

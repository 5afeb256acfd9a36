// Stands in for Xamarin.Forms.Maps.Android's MapRenderer: its Control is a MapView whose
// GoogleMap reaches OnMapReady (NativeMap); the element's pins are drawn as markers made by
// CreateMarker and follow the pins' changes; a tapped pin opens its info window; a tap on the map
// is the element's MapClicked.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms.Maps.Android
{
	public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
	{
		readonly List<Pin> mPins = new List<Pin>();

		public MapRenderer(Context context) : base(context)
		{
		}

		protected GoogleMap NativeMap { get; private set; }

		protected override void OnElementChanged(ElementChangedEventArgs<Map> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new MapView(Context));
			}
			if (e.OldElement != null)
			{
				e.OldElement.Pins.CollectionChanged -= OnPinsChanged;
			}
			if (e.NewElement != null)
			{
				e.NewElement.Pins.CollectionChanged += OnPinsChanged;
			}
			ResetPins();
		}

		void IOnMapReadyCallback.OnMapReady(GoogleMap googleMap)
		{
			NativeMap = googleMap;
			OnMapReady(googleMap);
		}

		protected virtual void OnMapReady(GoogleMap map)
		{
			map.MapClick -= OnMapClick;
			map.MapClick += OnMapClick;
			map.MarkerClick -= OnMarkerClick;
			map.MarkerClick += OnMarkerClick;
			ResetPins();
		}

		protected virtual MarkerOptions CreateMarker(Pin pin)
		{
			return new MarkerOptions().SetPosition(new LatLng(pin.Position.Latitude, pin.Position.Longitude)).SetTitle(pin.Label).SetSnippet(pin.Address);
		}

		// The pin's marker while it is on this map (a pin's MarkerId holds its marker).
		protected Marker GetMarkerForPin(Pin pin)
		{
			Marker marker = pin.MarkerId as Marker;
			return NativeMap != null && NativeMap.Markers.Contains(marker) ? marker : null;
		}

		void OnMapClick(object sender, GoogleMap.MapClickEventArgs e)
		{
			Element?.SendMapClicked(new Position(e.Point.Latitude, e.Point.Longitude));
		}

		// A pin's marker opens its info window when tapped; other markers are left to the app.
		void OnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
		{
			if (mPins.Any(p => p.MarkerId == e.Marker))
			{
				e.Handled = false;
			}
		}

		void OnPinsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (Pin pin in e.NewItems)
				{
					AddPin(pin);
				}
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (Pin pin in e.OldItems)
				{
					RemovePin(pin);
				}
			}
			else
			{
				ResetPins();
			}
		}

		void ResetPins()
		{
			foreach (Pin pin in mPins.ToArray())
			{
				RemovePin(pin);
			}
			if (Element != null)
			{
				foreach (Pin pin in Element.Pins)
				{
					AddPin(pin);
				}
			}
		}

		void AddPin(Pin pin)
		{
			if (NativeMap != null)
			{
				pin.MarkerId = NativeMap.AddMarker(CreateMarker(pin));
				pin.PropertyChanged += OnPinPropertyChanged;
				mPins.Add(pin);
			}
		}

		void RemovePin(Pin pin)
		{
			if (mPins.Remove(pin))
			{
				pin.PropertyChanged -= OnPinPropertyChanged;
				(pin.MarkerId as Marker)?.Remove();
				pin.MarkerId = null;
			}
		}

		void OnPinPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Pin pin = (Pin)sender;
			Marker marker = GetMarkerForPin(pin);
			if (marker != null)
			{
				marker.Position = new LatLng(pin.Position.Latitude, pin.Position.Longitude);
				marker.Title = pin.Label;
				marker.Snippet = pin.Address;
			}
		}
	}
}

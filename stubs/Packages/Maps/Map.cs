// Stands in for Xamarin.Forms.Maps (package not served here): the Map view, its pins and
// events. The platform renderer (stubs/Android) watches Pins and the properties below.
using System;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
	public enum MapType
	{
		Street,
		Satellite,
		Hybrid
	}

	public class MapClickedEventArgs : EventArgs
	{
		public MapClickedEventArgs(Position position)
		{
			Position = position;
		}

		public Position Position { get; }
	}

	public class Map : View
	{
		public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);
		public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
		public static readonly BindableProperty MoveToLastRegionOnLayoutChangeProperty = BindableProperty.Create(nameof(MoveToLastRegionOnLayoutChange), typeof(bool), typeof(Map), true);

		MapSpan mVisibleRegion;

		public event EventHandler<MapClickedEventArgs> MapClicked;

		/// <summary>The pins on the map; the renderer follows its CollectionChanged.</summary>
		public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

		public MapType MapType
		{
			get { return (MapType)GetValue(MapTypeProperty); }
			set { SetValue(MapTypeProperty, value); }
		}

		public bool IsShowingUser
		{
			get { return (bool)GetValue(IsShowingUserProperty); }
			set { SetValue(IsShowingUserProperty, value); }
		}

		public bool MoveToLastRegionOnLayoutChange
		{
			get { return (bool)GetValue(MoveToLastRegionOnLayoutChangeProperty); }
			set { SetValue(MoveToLastRegionOnLayoutChangeProperty, value); }
		}

		/// <summary>The region shown; null until the map has been moved somewhere.</summary>
		public MapSpan VisibleRegion
		{
			get { return mVisibleRegion; }
			private set
			{
				if (mVisibleRegion != value)
				{
					OnPropertyChanging();
					mVisibleRegion = value;
					OnPropertyChanged();
				}
			}
		}

		public void MoveToRegion(MapSpan mapSpan)
		{
			if (mapSpan == null)
			{
				throw new ArgumentNullException(nameof(mapSpan));
			}
			VisibleRegion = mapSpan;
		}

		/// <summary>Called by the renderer when the person taps the map.</summary>
		public void SendMapClicked(Position position)
		{
			MapClicked?.Invoke(this, new MapClickedEventArgs(position));
		}
	}
}

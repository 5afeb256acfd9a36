/*
 * Provides a header bar: a Grid holding one CMPicker that lists CMDevice items. A tap on the grid
 * raises BackSelected. Each change of the picker's selection raises DeviceSelected with the chosen
 * CMDevice, or with null when the selection is not a CMDevice. Callers fill the list through
 * SetDropdownItems and move the selection with SetDropdownIndex or SelectedDevice, and both of
 * those also reach DeviceSelected through the picker's change event.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DraroZo
{
    public class CMBackDrop: Grid
    {
        public CMBackDrop()
        {
			var LTap = new TapGestureRecognizer();
			LTap.Tapped += Back_Tapped;
			this.GestureRecognizers.Add(LTap);
				
            // mDropdown already exists here because field initializers run before the constructor
            // body.
            mDropdown.HorizontalTextAlignment = TextAlignment.Center;
            mDropdown.SelectedIndexChanged += MDropdown_SelectedIndexChanged;
            mDropdown.FontSize = 12;
            mDropdown.TextColor = Color.FromHex("180079");
            this.Children.Add(mDropdown);
            HeightRequest = 50;
			WidthRequest = 200;
		}

        /// <summary>
        /// Raises BackSelected with null event args; nothing happens when no handler is attached.
        /// </summary>
        private void Back_Tapped(object sender, EventArgs e)
        {
            if(BackSelected != null)
            {
                BackSelected.Invoke(this, null);
            }
        }

        /// <summary>
        /// Forwards the selection as a typed device: a non-CMDevice item or a cleared selection
        /// (index -1, SelectedItem null) is reported as null.
        /// </summary>
        private void MDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DeviceSelected != null)
            {
                if(mDropdown.SelectedItem is CMDevice)
                {
                    DeviceSelected((CMDevice)mDropdown.SelectedItem);
                }
                else
                {
                    DeviceSelected(null);
                }
            }
            
        }

        public event EventHandler BackSelected;
        public delegate void DeviceSelectedHandler(CMDevice Device);
        public event DeviceSelectedHandler DeviceSelected;

        public void SetDropdownItems(ObservableCollection<CMDevice> Devices)
        {
            // Clearing ItemsSource first makes the picker rebuild even when the same collection
            // instance is passed again, since assigning an equal value to a bindable property
            // raises no change.
            mDropdown.ItemsSource = null;
            mDropdown.ItemsSource = Devices;
        }

        public void SetDropdownIndex(int Index)
        {
            mDropdown.SelectedIndex = Index;
        }

        public CMPicker Dropdown
        {
            get
            {
                return mDropdown;
            }
        }

        public CMDevice SelectedDevice
        {
            get
            {
                if(mDropdown.SelectedItem is CMDevice)
                {
                    return (CMDevice)mDropdown.SelectedItem;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                mDropdown.SelectedItem = value;
            }
        }

        private CMPicker mDropdown = new CMPicker()
        {
            HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Center,
			HeightRequest = 40,
			Margin = new Thickness(0, 0, 0, 0),
			ShiftRight=true,
            BackgroundColor=Color.Transparent
            
        };


		
	}
}

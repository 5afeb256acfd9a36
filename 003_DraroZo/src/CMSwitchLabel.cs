/*
 * Builds two small toggle controls. CMSwitchLabel puts a right-aligned label in column 0 and a
 * Switch in column 1, and keeps the label text at App.On or App.Off to match the switch.
 * CMCheckbox stacks a checked and an unchecked image in one cell, shows exactly one of them, and
 * flips them on each tap.
 */
using System;
using Xamarin.Forms;

namespace DraroZo
{
	public class CMSwitchLabel :Grid
	{
		Label mText;
		Switch mSwitch;
		
		public CMSwitchLabel()
		{
			mText = new Label();
			mText.FontSize = 12;
			mText.HorizontalTextAlignment = TextAlignment.End;
			
            mText.VerticalOptions = LayoutOptions.Center;
            this.Children.Add(mText);
			mSwitch = new Switch();
			mSwitch.VerticalOptions = LayoutOptions.Center;
            mSwitch.OnColor = Color.FromHex("#7f82aa");
			mSwitch.Toggled += MSwitch_Toggled;
            this.Children.Add(mSwitch);
            Grid.SetColumn(mSwitch, 1);
		}

		/// <summary>
		/// Runs only when the switch value actually changes; it also tints the thumb, which the
		/// IsToggled setter alone does not.
		/// </summary>
		private void MSwitch_Toggled(object sender, ToggledEventArgs e)
		{
			mText.Text = mSwitch.IsToggled ? App.On: App.Off;
            mSwitch.ThumbColor = mSwitch.IsToggled ? Color.FromHex("#180079") : Color.Default;

		}

		public Boolean IsToggled
		{
			get
			{
				return mSwitch.IsToggled;
			}
			set
			{
				mSwitch.IsToggled = value;
                // Setting the text here covers an unchanged value, for which Toggled does not
                // fire, such as assigning false to a new control.
                mText.Text = value ? App.On : App.Off;
			}
		}

    }

    public class CMCheckbox : Grid
    {
        Image mChecked;
        Image mUnchecked;
        bool mIsChecked;

        public CMCheckbox()
        {
            var Tap = new TapGestureRecognizer();
            // IsToggled reads only mIsChecked, still false here, so the checked image starts
            // hidden and the unchecked one visible.
            mChecked = new Image() { Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.CheckedBase64(true)))), WidthRequest = 30, IsVisible = IsToggled };
 
            this.Children.Add(mChecked);

            mUnchecked = new Image() { Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.CheckedBase64(false)))), WidthRequest = 30, IsVisible = !IsToggled };
            this.Children.Add(mUnchecked);
            Tap.Tapped += LChecked_Tapped;
            // One recognizer serves both images; whichever image is visible receives the tap and
            // flips the state.
            mChecked.GestureRecognizers.Add(Tap);
            mUnchecked.GestureRecognizers.Add(Tap);
            



        }
        
        private void LUnchecked_Tapped(object sender, EventArgs e)
        {
            IsToggled = false;
        }

        private void LChecked_Tapped(object sender, EventArgs e)
        {
            IsToggled = !IsToggled;
        }

        public Boolean IsToggled
        {
            get
            {
                return mIsChecked;
            }
            set
            {
                mIsChecked = value;
                mChecked.IsVisible = value;
                mUnchecked.IsVisible = !value;
            }
        }
    }
}

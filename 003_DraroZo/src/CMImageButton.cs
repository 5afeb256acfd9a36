/*
 * Draws an icon above a caption inside a two-row Grid and raises OnClicked with null args when
 * tapped. The image and label get their content only through the Icon and Title setters, and Index
 * is stored for callers without being read here.
 */
using System;
using Xamarin.Forms;

namespace DraroZo
{
    public class CMImageButton : Grid
    {
        Image mImage;
        Label mLabel;
        int mIndex;
        public CMImageButton()
        {
           var  LButtonTap = new TapGestureRecognizer();
            mImage = new Image() 
            { 
                HorizontalOptions = LayoutOptions.Center, 
                VerticalOptions = LayoutOptions.End, 
                WidthRequest=32
            };
            
           


            mLabel = new Label() { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Start,FontSize=10,TextColor = Color.FromHex("180079") };
            // Rows split 2:1. The image is bottom-aligned in the top row and the label top-aligned
            // in the bottom row, so with zero row spacing they meet at the row boundary.
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            this.Children.Add(mImage);
            this.Children.Add(mLabel);
           
            SetRow(mImage, 0);
            SetRow(mLabel, 1);
            this.RowSpacing = 0;
            LButtonTap.Tapped += LTap_Tapped;
            this.GestureRecognizers.Add(LButtonTap);
        }

        private void LTap_Tapped(object sender, EventArgs e)
        {
            if(OnClicked != null)
            {
                OnClicked.Invoke(this, null);
            }
        }

        public int Index
        {
            get
            {
                return mIndex;
            }
            set
            {
                mIndex = value;
            }
        }
        public new string Icon
        {
            get
            {
                return "";
            }
            set
            {
                // The string converts implicitly to an ImageSource, which the image then displays.
                mImage.Source = value;
            }
        }

        public string Title
        {
            get
            {
                return mLabel.Text;
            }
            set
            {
                mLabel.Text = value;
            }
        }

        public event EventHandler OnClicked;
    }
}

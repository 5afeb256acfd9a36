/*
 * Defines thin control subtypes. CMTextBox and CMBorderTextbox set a gray placeholder and font
 * size 14, and the two buttons only set font size 14. HasBorder and DefaultColor are stored flags
 * that this code never reads.
 */
using System;
using Xamarin.Forms;

namespace DraroZo
{
	public class CMDatePicker : DatePicker
	{
		 
	}

	public class CMTextBox : Entry
	{
		public CMTextBox()
		{
            PlaceholderColor = Color.FromHex("#969696");
            HasBorder = true;
            FontSize = 14;
           

		}
		
		public Boolean HasBorder { get; set; }
		public Boolean DefaultColor { get; set; }
		
	}

    public class CMBorderTextbox : Entry
    {
        public CMBorderTextbox()
        {
            PlaceholderColor = Color.FromHex("#969696");
            FontSize = 14;


        }

    }

    public class CMBlack : Button
    {
        public CMBlack()
        {
            FontSize = 14;
        }
    }

    public class CMBlue : Button
    {
        public CMBlue()
        {
            FontSize = 14;
        }
    }
}

/*
 * Extends a map Pin with tracking data: a database id, a radius, user and fence flags, image
 * bytes, and a position type that chooses a translucent accuracy color. Setting Image or calling
 * Update raises MarkerUpdated with the current bytes, and Move raises PositionChanged. Listeners
 * therefore refresh when these members are used, not on every property change.
 */
using System;
using Xamarin.Forms.Maps;
using Xamarin.Forms;

namespace DraroZo
{
    public class CMMarker: Pin
    {
        PositionTypes mPositionType;
		Byte[] mImage;
        public Int32 dbID { get; set; }

        public event MarkerUpdatedHandler MarkerUpdated;
		
        public event MarkerMovedHandler PositionChanged;

        public new string Title { get; set; }
        public new string Subtitle { get; set; }
        public Int32 Radius { get; set; }
        public Boolean IsUser { get; set; }
        public Boolean IsFence { get; set; }
        public Boolean IsDraggable { get; set; }

        public PositionTypes PositionType
        {
            get
            {
                return mPositionType;
            }

            // Each setter call reassigns AccuracyColor from the type; a type with no case here
            // leaves the previous color in place.
            set
            {
                mPositionType = value;
                switch (mPositionType)
                {

                    case PositionTypes.GPS:
                        {
                            AccuracyColor = "#775CB85C";
                            break;
                        }
                    case PositionTypes.GSM:
                        {
                            AccuracyColor = "#77F09175";
                            break;
                        }
                    case PositionTypes.BlueTooth:
                        {
                            AccuracyColor = "#770070C0";
                            break;
                        }
                    case PositionTypes.Triangulated:
                        {
                            AccuracyColor = "#77FFAA17";
                            break;
                        }
                    case PositionTypes.Hybrid:
                        {
                            AccuracyColor = "#77FFC000";
                            break;
                        }
                    case PositionTypes.Wifi:
                        {
                            AccuracyColor = "#776547FD";
                            break;
                        }


                }
            }
        }
		public string AccuracyColor { get; set; }
        /// <summary>
        /// Converts AccuracyColor to bytes by skipping its first character and parsing hex pairs.
        /// For example, "#775CB85C" has 8 digits and gives the 4 bytes 0x77, 0x5C, 0xB8, 0x5C. A
        /// null color gives null, and the text after the first character must be an even count of
        /// hex digits.
        /// </summary>
        public Byte[] AccuracyColors
        {
            get
            {
                int numberChars;
                byte[] b = null;
                if(AccuracyColor != null)
                {
					numberChars = AccuracyColor.Length - 1;

					b = new byte[numberChars / 2];
					for (int i = 1; i <= numberChars; i += 2)
						b[i / 2] = Convert.ToByte(AccuracyColor.Substring(i, 2), 16);
                }
                return b;

            }

        }
        public Boolean IsVisible { get; set; }
        /// <summary>
        /// Assigning the position raises nothing by itself; this method raises PositionChanged with
        /// this marker.
        /// </summary>
        public void Move()
        {
            if (PositionChanged != null)
            {
                PositionChanged(this);
            }
        }

        public Byte[] Image
        {
            get
            {
                return mImage;
            }
            set
            {
                mImage = value;
                if (MarkerUpdated != null)
                {
                    MarkerUpdated(this, mImage);
                }
            }
        }

        public String Url { get; set; }
		/// <summary>
		/// Re-sends the current image bytes to MarkerUpdated without changing them.
		/// </summary>
		public void Update()
		{
			if (MarkerUpdated != null)
			{
				MarkerUpdated(this,Image);
			}
		}



    }
}

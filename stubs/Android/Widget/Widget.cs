// Stands in for Mono.Android's Android.Widget: the text views, layouts and spinner that the
// renderers and layouts use.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView(Context context) : base(context)
		{
		}

		public string Text { get; set; }
		public string Hint { get; set; }
		// In pixels; the phone's density is 1, so a dip or sp is a pixel.
		public float TextSize { get; set; } = 14;
		public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
		public GravityFlags Gravity { get; set; }

		public void SetTextColor(Color color)
		{
			CurrentTextColor = color;
		}

		public void SetTextSize(ComplexUnitType unit, float size)
		{
			TextSize = size;
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}
	}

	public class Spinner : View
	{
		public Spinner(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}
}

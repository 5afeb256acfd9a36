// Stands in for Mono.Android's Android.Graphics: Color, and Bitmap/BitmapFactory (an image's size,
// read from its PNG, GIF or JPEG header, as the map icons use it).
using System;
using System.Globalization;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int mArgb;

		public Color(int r, int g, int b)
		{
			mArgb = unchecked((int)0xFF000000) | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF);
		}

		Color(int argb)
		{
			mArgb = argb;
		}

		public static Color White
		{
			get { return new Color(255, 255, 255); }
		}

		public int ToArgb()
		{
			return mArgb;
		}

		public static implicit operator int(Color color)
		{
			return color.mArgb;
		}

		// "#RRGGBB" or "#AARRGGBB".
		public static Color ParseColor(string colorString)
		{
			// Colour names such as "red" throw here; Android's parseColor accepts them.
			if (colorString != null && colorString.Length > 1 && colorString[0] == '#' && (colorString.Length == 7 || colorString.Length == 9)
				&& uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
			{
				return new Color(colorString.Length == 7 ? (int)(value | 0xFF000000) : (int)value);
			}
			throw new ArgumentException("Unknown color");
		}
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
		public bool IsRecycled { get; private set; }

		public void Recycle()
		{
			IsRecycled = true;
		}

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			// Only the size is kept: no pixels exist, and src and filter are ignored, where
			// Android scales the source's pixels.
			return new Bitmap(dstWidth, dstHeight);
		}
	}

	public static class BitmapFactory
	{
		// Null when the bytes are no image, as on Android.
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			byte[] d = new byte[length];
			Array.Copy(data, offset, d, 0, length);
			// Only a header's size is read, so WebP or BMP, which Android decodes, give null here.
			if (length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
			{
				return new Bitmap(BigEndian(d, 16, 4), BigEndian(d, 20, 4));
			}
			if (length >= 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
			{
				return new Bitmap(d[6] | d[7] << 8, d[8] | d[9] << 8);
			}
			// JPEG: the size is in the start-of-frame segment.
			for (int i = 2; length > 3 && d[0] == 0xFF && d[1] == 0xD8 && i + 9 < length && d[i] == 0xFF; i += 2 + BigEndian(d, i + 2, 2))
			{
				if (d[i + 1] >= 0xC0 && d[i + 1] <= 0xCF && d[i + 1] != 0xC4 && d[i + 1] != 0xC8 && d[i + 1] != 0xCC)
				{
					return new Bitmap(BigEndian(d, i + 7, 2), BigEndian(d, i + 5, 2));
				}
			}
			return null;
		}

		static int BigEndian(byte[] d, int at, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++)
			{
				value = value << 8 | d[at + i];
			}
			return value;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}

	// A shape with a fill colour, rounded corners and a stroke.
	public class GradientDrawable : Drawable
	{
		public int Color { get; private set; }
		public float CornerRadius { get; private set; }
		public int StrokeWidth { get; private set; }
		public int StrokeColor { get; private set; }

		public void SetColor(int argb)
		{
			Color = argb;
		}

		public void SetCornerRadius(float radius)
		{
			CornerRadius = radius;
		}

		public void SetStroke(int width, int color)
		{
			StrokeWidth = width;
			StrokeColor = color;
		}
	}
}

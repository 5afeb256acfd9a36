/*
 * Styles the native text view of each rendered label once the base renderer has created it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.Views;
using Android.Widget;

using DraroZo;
using DraroZo.Droid;
using Common.Droid;
using Android.Graphics.Drawables;
using Android.Graphics;
using Xamarin.Forms.Internals;
using Common;

[assembly: ExportRenderer(typeof(Label), typeof(CMLabelRenderer))]
[assembly: ExportRenderer(typeof(CMLabel), typeof(CMLabelRenderer))]

namespace DraroZo.Droid
{
    /// <summary>
    /// Registered for every Label and for CMLabel, so all labels get black text on a white rounded
    /// background.
    /// </summary>
    public class CMLabelRenderer: LabelRenderer
    {
        public CMLabelRenderer(Android.Content.Context context) : base (context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            // Control stays null until the base renderer creates the native view, so nothing is
            // styled before then. The same style is applied again whenever a new element is
            // attached.
            if (Control != null)
            {
                GradientDrawable oDrawable = new GradientDrawable();
                Android.Graphics.Color Background = new Android.Graphics.Color(255, 255, 255);
                Android.Graphics.Color TextColor = new Android.Graphics.Color(0,0,0);
                oDrawable.SetColor(Background.ToArgb());
                // The radius is in raw pixels, and the drawable replaces the native view's
                // previous background.
                oDrawable.SetCornerRadius(20);
                Control.SetTextColor(TextColor);
                Control.SetBackground(oDrawable);
            }

        }
    }
}

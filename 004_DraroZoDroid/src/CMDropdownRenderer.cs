/*
 * Renders CMPicker on Android as a centered, bold, rounded white field whose border and text share
 * one color, and opens a list dialog when it is clicked. OnElementChanged styles the native
 * control and hooks its click. Each click builds an AlertDialog from the element's current Items,
 * and choosing a row writes its index to SelectedIndex.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using DraroZo;
using DraroZo.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Common.Droid;

[assembly: ExportRenderer(typeof(CMPicker), typeof(CMDropdownRenderer))]
namespace DraroZo.Droid
{
    public class CMDropdownRenderer : PickerRenderer
    {
        public CMDropdownRenderer(Android.Content.Context context) : base(context) { }

        CMPicker picker;
        Spinner spinner;
        bool firstTime;

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                GradientDrawable shape = new GradientDrawable();
                Android.Graphics.Color borderColor = new Android.Graphics.Color(24, 0, 121);
                Android.Graphics.Color TextColor = new Android.Graphics.Color(24, 0, 121);


                // GradientDrawable takes corner radius and stroke width in raw pixels, so they
                // look smaller on denser screens. The text size below is in dip and scales.
                shape.SetCornerRadius(80);
                shape.SetStroke(5, borderColor);
                shape.SetColor(Android.Graphics.Color.White);
                Control.SetTextColor(TextColor);
                e.NewElement.FontAttributes = FontAttributes.Bold;            
                Control.SetBackground(shape);
                Control.SetTextSize(Android.Util.ComplexUnitType.Dip, 14);
                Control.Gravity = GravityFlags.Center;


                // Subscribed once, however often OnElementChanged runs with the same control.
                Control.Click -= Control_Click;
                Control.Click += Control_Click;


            }
     
        }

        /// <summary>
        /// Opens the dialog only when the control gains focus, not when it loses it.
        /// </summary>
        private void Control_FocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                ShowDialog();
            }
        }

     
        /// <summary>
        /// Inflates the shared picker title layout, sets the title at size 40 and colors its
        /// divider. The view is returned without being attached anywhere.
        /// </summary>
        private Android.Views.View GetTitleView(string title, Android.Graphics.Color color)
        {
            LayoutInflater oInflater = (LayoutInflater)Control.Context.GetSystemService(Android.Content.Context.LayoutInflaterService);
            Android.Views.View view = oInflater.Inflate(Common.Droid.Resource.Layout.PickerLayout, null);

            TextView oTextView = view.FindViewById<TextView>(Resource.Id.pickerTitle);
            oTextView.Text = title;
            oTextView.TextSize = 40;

            Android.Views.View divider = view.FindViewById<Android.Views.View>(Common.Droid.Resource.Id.titleDivider);
            divider.SetBackgroundColor(color);

            return view;
        }


        private void Control_Click(object sender, EventArgs e)
        {
            ShowDialog();
        }

        /// <summary>
        /// Builds a new dialog on each call from the element's current Items, so items changed
        /// since the last click show up. With no Control, no dialog is shown.
        /// </summary>
        void ShowDialog()
        {
            if (Control != null)
            {
               
                var titles = Element.Items;

                var builder = new global::Android.App.AlertDialog.Builder(Control.Context);

                builder.SetItems(titles.ToArray(), (obj, args) =>
                {
                    // args.Which is the tapped row's position in Items, so it maps straight to
                    // SelectedIndex; tapping the third row sets 2.
                    Element.SelectedIndex = args.Which;
                });

                var alert = builder.Create();

                alert.Show();
            }
        }
    }
}

using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Xamarin.Forms;

[assembly: Dependency(typeof(DraroZo.Droid.EntryPopupLoader))]

namespace DraroZo.Droid
{
    /// <summary>
    /// Shows the popup as an AlertDialog holding an EditText; its first three buttons become the
    /// positive, negative and neutral buttons, and any of them closes it with the text typed.
    /// </summary>
    public class EntryPopupLoader : IEntryPopupLoader
    {
        public void ShowPopup(EntryPopup popup)
        {
            var lContext = Xamarin.Forms.Platform.Android.Forms.Context;
            var lEdit = new EditText(lContext) { Text = popup.Text };
            var lAlert = new AlertDialog.Builder(lContext);
            lAlert.SetTitle(popup.Title);
            lAlert.SetView(lEdit);

            EventHandler<DialogClickEventArgs> Closed(string button)
            {
                return (sender, e) => popup.OnPopupClosed(new EntryPopupClosedArgs { Text = lEdit.Text, Button = button });
            }

            if (popup.Buttons.Count > 0)
            {
                lAlert.SetPositiveButton(popup.Buttons[0], Closed(popup.Buttons[0]));
            }
            if (popup.Buttons.Count > 1)
            {
                lAlert.SetNegativeButton(popup.Buttons[1], Closed(popup.Buttons[1]));
            }
            if (popup.Buttons.Count > 2)
            {
                lAlert.SetNeutralButton(popup.Buttons[2], Closed(popup.Buttons[2]));
            }
            lAlert.Show();
        }
    }
}

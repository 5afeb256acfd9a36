/*
 * Describes a popup by title, text and button labels, and passes it to whatever IEntryPopupLoader
 * the platform registered, which does the actual display. Results come back through the events:
 * OnPopupClosed reports the entered text and chosen button, and OnMessageClosed reports a
 * don't-show flag for one-button messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DraroZo
{
    public partial class EntryPopup
    {
        public event EventHandler<EntryPopupClosedArgs> PopupClosed;

        public string Text { get; set; }
        public string Title { get; set; }
        public List<string> Buttons { get; set; }

        public EntryPopup(string title, string text, params string[] buttons)
        {
            Title = title;
            Text = text;
            Buttons = buttons.ToList();
        }

        /// <summary>
        /// Popups built from only a title and text get an OK and Cancel pair of buttons.
        /// </summary>
        public EntryPopup(string title, string text) : this(title, text, new[] { "OK", "Cancel" })
        {

        }

        public void OnPopupClosed(EntryPopupClosedArgs e)
        {
            PopupClosed?.Invoke(this, e);
        }

        public void Show()
        {
            var loader = Xamarin.Forms.DependencyService.Get<IEntryPopupLoader>();
            // If no loader is registered with DependencyService, Get yields null and this call is
            // skipped, so nothing appears and no close event fires.
            loader?.ShowPopup(this);
        }

    }

    public class MessagePopup : EntryPopup
    {
        public event EventHandler<MessagePopupClosedArgs> MessageClosed;

        /// <summary>
        /// A message only needs acknowledging, so it gets just the one OK button.
        /// </summary>
        public MessagePopup(string title, string text) : base(title, text, new[] { "OK" })
        {

        }

        public void OnMessageClosed(MessagePopupClosedArgs e)
        {
            MessageClosed?.Invoke(this, e);
        }
    }

    public class MessagePopupClosedArgs : EventArgs
    {
        public bool DontShow { get; set; }
    }

    public class EntryPopupClosedArgs : EventArgs
    {
        public string Text { get; set; }
        public string Button { get; set; }
    }
}

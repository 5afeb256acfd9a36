using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryPopup
    {
        /// <summary>
        /// Loader must not be null; the popup is handed to the platform only after its XAML is
        /// built.
        /// </summary>
        public EntryPopup(IEntryPopupLoader Loader)
        {
            InitializeComponent();
            Loader.ShowPopup(this);
        }

        /// <summary>
        /// The popup has no XAML: it starts untitled with the default buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Buttons = new System.Collections.Generic.List<string> { "OK", "Cancel" };
        }
    }
}

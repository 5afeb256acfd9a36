/*
 * Resource dictionary backed by compiled XAML; constructing it loads the XAML-defined resources
 * into it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraroZo.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefaultTheme : ResourceDictionary
    {
        public DefaultTheme()
        {
            InitializeComponent();
        }
    }
}

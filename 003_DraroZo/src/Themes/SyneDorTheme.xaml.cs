/*
 * Defines a theme resource dictionary whose resources come from its paired, compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DraroZo;

namespace DraroZo.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SyneDorTheme : ResourceDictionary
    {
        public SyneDorTheme()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}

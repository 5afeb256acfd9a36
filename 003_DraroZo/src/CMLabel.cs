/*
 * Label subtype with no added members; it behaves exactly like Label.
 */
using Xamarin.Forms;

namespace DraroZo
{
    public class CMLabel: Label
    {
        public CMLabel()
        {

        }
        
    }
}

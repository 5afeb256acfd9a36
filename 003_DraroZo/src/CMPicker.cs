/*
 * Picker subtype adding a ShiftRight flag that this code only stores.
 */
using Xamarin.Forms;

namespace DraroZo
{
    public class CMPicker: Picker
    {
        public CMPicker()
        {

        }
        public bool ShiftRight { get; set; }
    }
}

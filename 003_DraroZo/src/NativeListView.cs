/*
 * A ListView subclass with a bindable, two-way Items collection of CMDevice. Assigning Items
 * through this property also hands the same sequence to ItemsSource, so the list shows what was
 * set.
 */
using Xamarin.Forms;
using System.Collections.Generic;
namespace DraroZo
{
    public class NativeListView : ListView
    {
        public IEnumerable<CMDevice> Items
        {
            get
            {
                return (IEnumerable<CMDevice>)GetValue(ItemsProperty);
            }
            set
            {
                SetValue(ItemsProperty, value);
                ItemsSource = value;
            }
        }

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create("Items", typeof(IEnumerable<CMDevice>), typeof(NativeListView), new List<CMDevice>(), BindingMode.TwoWay);

        public void NotifyItemSelected(object item)
        {
        }
    }


}

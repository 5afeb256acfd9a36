// Stands in for Xamarin.Forms.Platform.Android's renderer bases: ElementChangedEventArgs,
// IVisualElementRenderer, ViewRenderer (the element, its native Control, SetElement raising
// OnElementChanged), LabelRenderer (a TextView) and PickerRenderer (an EditText).
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer
	{
		VisualElement Element { get; }
		void SetElement(VisualElement element);
	}

	public abstract class ViewRenderer<TView, TNativeView> : ViewGroup, IVisualElementRenderer
		where TView : Xamarin.Forms.View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer(Context context) : base(context)
		{
		}

		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }

		VisualElement IVisualElementRenderer.Element
		{
			get { return Element; }
		}

		public void SetElement(VisualElement element)
		{
			TView oldElement = Element;
			if (oldElement != null)
			{
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			}
			Element = (TView)element;
			if (Element != null)
			{
				Element.PropertyChanged += OnElementPropertyChanged;
			}
			OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		protected void SetNativeControl(TNativeView control)
		{
			Control = control;
			AddView(control);
		}
	}

	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		public LabelRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new TextView(Context));
			}
			if (e.NewElement != null)
			{
				Control.Text = e.NewElement.Text;
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			// Only Text reaches the TextView here; Forms' LabelRenderer also maps colour, font and
			// alignment.
			if (e.PropertyName == Label.TextProperty.PropertyName)
			{
				Control.Text = Element.Text;
			}
		}
	}

	// The native control shows the selected item, or the title as its hint.
	public class PickerRenderer : ViewRenderer<Picker, EditText>
	{
		public PickerRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				// No click handler is set, so tapping shows no list of items, unlike Forms'
				// PickerRenderer, which opens a dialog.
				SetNativeControl(new EditText(Context));
			}
			if (e.NewElement != null)
			{
				UpdatePicker();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			// Changes to the Items list are not watched here, unlike Forms, which updates the text
			// when they change.
			if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName || e.PropertyName == Picker.TitleProperty.PropertyName)
			{
				UpdatePicker();
			}
		}

		void UpdatePicker()
		{
			Control.Hint = Element.Title;
			Control.Text = Element.SelectedIndex >= 0 && Element.SelectedIndex < Element.Items.Count ? Element.Items[Element.SelectedIndex] : null;
		}
	}
}

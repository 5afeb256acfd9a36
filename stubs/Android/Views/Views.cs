// Stands in for Mono.Android's Android.Views: View, ViewGroup, LayoutInflater (which builds views
// from a layout resource that an app embeds as "layout/NAME.xml") and GravityFlags.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public int Id { get; set; }
		public Drawable Background { get; private set; }

		public event EventHandler Click;

		public void SetBackground(Drawable background)
		{
			Background = background;
		}

		public void SetBackgroundColor(Color color)
		{
			SetBackground(new ColorDrawable(color));
		}

		// A tap on the view: its click listener runs; false when it has none.
		public bool PerformClick()
		{
			if (Click == null)
			{
				return false;
			}
			Click(this, EventArgs.Empty);
			return true;
		}

		public T FindViewById<T>(int id) where T : View
		{
			return FindViewTraversal(id) as T;
		}

		internal virtual View FindViewTraversal(int id)
		{
			return Id == id ? this : null;
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool hasFocus)
			{
				HasFocus = hasFocus;
			}

			public bool HasFocus { get; }
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> mChildren = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount
		{
			get { return mChildren.Count; }
		}

		public View GetChildAt(int index)
		{
			return mChildren[index];
		}

		public void AddView(View child)
		{
			mChildren.Add(child);
		}

		internal override View FindViewTraversal(int id)
		{
			return base.FindViewTraversal(id) ?? mChildren.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);
		}
	}

	[Flags]
	public enum GravityFlags
	{
		Center = 17,
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		readonly Context mContext;

		internal LayoutInflater(Context context)
		{
			mContext = context;
		}

		// Finds the layout by its id in the Resource class of an assembly that embeds it, and
		// makes its views (Android.Widget or Android.Views classes) with their ids.
		public View Inflate(int resource, ViewGroup root)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetManifestResourceNames().Any(n => n.StartsWith("layout/"))))
			{
				FieldInfo layout = ResourceFields(assembly, "Layout").FirstOrDefault(f => (int)f.GetValue(null) == resource);
				Stream xml = layout == null ? null : assembly.GetManifestResourceStream("layout/" + layout.Name + ".xml");
				if (xml != null)
				{
					using (xml)
					{
						View view = Create(XElement.Load(xml), ResourceFields(assembly, "Id").ToList());
						if (root == null)
						{
							return view;
						}
						root.AddView(view);
						return root;
					}
				}
			}
			throw new ArgumentException("No layout resource with id " + resource);
		}

		View Create(XElement element, List<FieldInfo> ids)
		{
			string name = element.Name.LocalName;
			Type type = typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
			View view = (View)Activator.CreateInstance(type, mContext);
			// Only android:id is read from the element; attributes such as android:text or layout
			// sizes are ignored here, whereas Android's inflater applies them to the view it
			// creates.
			string id = (string)element.Attribute(AndroidNs + "id");
			if (id != null)
			{
				view.Id = (int)ids.First(f => f.Name == id.Substring(id.IndexOf('/') + 1)).GetValue(null);
			}
			foreach (XElement child in element.Elements())
			{
				((ViewGroup)view).AddView(Create(child, ids));
			}
			return view;
		}

		static IEnumerable<FieldInfo> ResourceFields(Assembly assembly, string kind)
		{
			return assembly.GetTypes().Where(t => t.Name == kind && t.DeclaringType?.Name == "Resource")
				.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.FieldType == typeof(int));
		}
	}
}

// Stands in for Mono.Android's JavaCollection, JavaList, JavaSet and JavaDictionary: managed views
// backed by a Java collection in the JNIEnv stand-in, so changes reach the Java side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime {

	static class JavaElements {
		internal static IntPtr ToJava (object item)
		{
			// Only strings and Java objects are converted; any other element type fails the cast
			// to IJavaObject. Mono.Android also converts primitives such as int into their boxed
			// Java classes.
			return item is string s ? JNIEnv.NewString (s) : JNIEnv.ToLocalJniHandle ((IJavaObject) item);
		}

		internal static T FromJava<T> (IntPtr handle)
		{
			if (typeof (T) == typeof (string))
				return (T) (object) JNIEnv.GetString (handle, JniHandleOwnership.DoNotTransfer);
			return (T) (object) JNIEnv.GetPeer (handle, typeof (T));
		}

		// A wrapper passes its own Java collection; anything else is copied into a new one.
		internal static IntPtr New (string className, IEnumerable items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is IJavaObject java)
				return java.Handle;
			return JNIEnv.NewValue (className, items.Cast<object> ().Select (ToJava).ToList ());
		}
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaCollection<T> : Java.Lang.Object, ICollection<T> {
		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		internal List<IntPtr> Items => (List<IntPtr>) JNIEnv.ValueOf (Handle);

		public int Count => Items.Count;
		public bool IsReadOnly => false;
		public virtual void Add (T item) => Items.Add (JavaElements.ToJava (item));
		public void Clear () => Items.Clear ();
		public bool Contains (T item) => IndexOf (item) >= 0;
		public void CopyTo (T[] array, int arrayIndex) => Read ().CopyTo (array, arrayIndex);
		public int IndexOf (T item) => Read ().IndexOf (item);
		List<T> Read () => Items.Select (JavaElements.FromJava<T>).ToList ();

		public bool Remove (T item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				Items.RemoveAt (i);
			return i >= 0;
		}

		public IEnumerator<T> GetEnumerator () => Read ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (ICollection<T>) JNIEnv.GetPeer (handle, typeof (JavaCollection<T>));
		}

		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JavaElements.New ("java/util/ArrayList", items);
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaList<T> : JavaCollection<T>, IList<T> {
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public T this [int index] {
			get { return JavaElements.FromJava<T> (Items [index]); }
			set { Items [index] = JavaElements.ToJava (value); }
		}

		public void Insert (int index, T item) => Items.Insert (index, JavaElements.ToJava (item));
		public void RemoveAt (int index) => Items.RemoveAt (index);

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IList<T>) JNIEnv.GetPeer (handle, typeof (JavaList<T>));
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaElements.New ("java/util/ArrayList", items);
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw=true)]
	public class JavaSet<T> : JavaCollection<T> {
		public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override void Add (T item)
		{
			if (!Contains (item))
				base.Add (item);
		}

		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (ICollection<T>) JNIEnv.GetPeer (handle, typeof (JavaSet<T>));
		}

		public static new IntPtr ToLocalJniHandle (ICollection<T> items) => JavaElements.New ("java/util/HashSet", items?.Distinct ());
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw=true)]
	public class JavaSet : JavaSet<Java.Lang.Object>, ICollection {
		public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot => this;
		void ICollection.CopyTo (Array array, int index) => this.Cast<object> ().ToArray ().CopyTo (array, index);

		public static new ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (ICollection) JNIEnv.GetPeer (handle, typeof (JavaSet));
		}

		public static IntPtr ToLocalJniHandle (ICollection items) => JavaElements.New ("java/util/HashSet", items?.Cast<object> ().Distinct ());
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw=true)]
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V> {
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The entries are a managed list searched one by one with managed Equals, so enumeration
		/// keeps insertion order, while a Java HashMap gives no defined order.
		/// </summary>
		List<KeyValuePair<IntPtr, IntPtr>> Map => (List<KeyValuePair<IntPtr, IntPtr>>) JNIEnv.ValueOf (Handle);

		int Find (K key) => Map.FindIndex (e => Equals (JavaElements.FromJava<K> (e.Key), key));
		static KeyValuePair<IntPtr, IntPtr> Entry (K key, V value) => new KeyValuePair<IntPtr, IntPtr> (JavaElements.ToJava (key), JavaElements.ToJava (value));

		public V this [K key] {
			get { return TryGetValue (key, out V value) ? value : throw new KeyNotFoundException (); }
			set {
				int i = Find (key);
				if (i < 0)
					Map.Add (Entry (key, value));
				else
					Map [i] = Entry (key, value);
			}
		}

		public ICollection<K> Keys => Map.Select (e => JavaElements.FromJava<K> (e.Key)).ToList ();
		public ICollection<V> Values => Map.Select (e => JavaElements.FromJava<V> (e.Value)).ToList ();
		public int Count => Map.Count;
		public bool IsReadOnly => false;
		public bool ContainsKey (K key) => Find (key) >= 0;

		public void Add (K key, V value)
		{
			if (ContainsKey (key))
				throw new ArgumentException ("An element with the same key already exists.", nameof (key));
			Map.Add (Entry (key, value));
		}

		public bool Remove (K key)
		{
			int i = Find (key);
			if (i >= 0)
				Map.RemoveAt (i);
			return i >= 0;
		}

		public bool TryGetValue (K key, out V value)
		{
			int i = Find (key);
			value = i < 0 ? default (V) : JavaElements.FromJava<V> (Map [i].Value);
			return i >= 0;
		}

		public void Add (KeyValuePair<K, V> item) => Add (item.Key, item.Value);
		public void Clear () => Map.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => TryGetValue (item.Key, out V value) && Equals (value, item.Value);
		public void CopyTo (KeyValuePair<K, V>[] array, int arrayIndex) => Read ().CopyTo (array, arrayIndex);
		public bool Remove (KeyValuePair<K, V> item) => Contains (item) && Remove (item.Key);

		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => Read ().GetEnumerator ();

		List<KeyValuePair<K, V>> Read ()
		{
			return Map.Select (e => new KeyValuePair<K, V> (JavaElements.FromJava<K> (e.Key), JavaElements.FromJava<V> (e.Value))).ToList ();
		}

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IDictionary<K, V>) JNIEnv.GetPeer (handle, typeof (JavaDictionary<K, V>));
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is IJavaObject java)
				return java.Handle;
			return JNIEnv.NewValue ("java/util/HashMap", items.Select (e => Entry (e.Key, e.Value)).ToList ());
		}
	}
}

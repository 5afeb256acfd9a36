// Stands in for Mono.Android's Java.Lang (Object, Class, Long, Boolean, RuntimeException): managed
// peers of objects that live in the JNIEnv stand-in.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable {

		IntPtr handle;
		bool peerWanted;

		// A managed-made object gets its Java peer, as a Java callable wrapper does on Android:
		// here when Java first needs it, so objects Java never sees are not kept in its table.
		public Object ()
		{
			peerWanted = true;
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				if (peerWanted) {
					peerWanted = false;
					CreatePeer ("()V");
				}
				return handle;
			}
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		// Makes the Java object of this peer's class with that constructor and its arguments.
		protected void CreatePeer (string signature, params JValue[] args)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, signature, args);
		}

		// Binds this peer to the Java object; the table keeps the object, so ownership changes
		// nothing here.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JNIEnv.AddPeer (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JNIEnv.GetPeer (handle, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		// Drops the peer; the Java object itself stays for other holders.
		protected virtual void Dispose (bool disposing)
		{
			peerWanted = false;
			if (handle == IntPtr.Zero)
				return;
			JNIEnv.RemovePeer (handle, this);
			handle = IntPtr.Zero;
		}

		public override string ToString ()
		{
			return Handle == IntPtr.Zero ? base.ToString () : JNIEnv.Describe (handle);
		}
	}

	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed class Class : Object {
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static Class FromType (Type type)
		{
			return GetObject<Class> (JNIEnv.FindClass (type), JniHandleOwnership.DoNotTransfer);
		}
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed class Long : Object {
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public Long (long value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			CreatePeer ("(J)V", new JValue (value));
		}

		public long LongValue ()
		{
			return JNIEnv.CallLongMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Long"), "longValue", "()J"));
		}
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed class Boolean : Object {
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public Boolean (bool value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			CreatePeer ("(Z)V", new JValue (value));
		}

		public bool BooleanValue ()
		{
			return JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Boolean"), "booleanValue", "()Z"));
		}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw=true)]
	public class RuntimeException : Object {
		protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

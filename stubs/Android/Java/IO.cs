// Stands in for Mono.Android's Java.IO.ISerializable and Java.Util.Date.
using System;
using Android.Runtime;

namespace Java.IO {
	[Register ("java/io/Serializable", DoNotGenerateAcw=true)]
	public interface ISerializable : IJavaObject {
	}
}

namespace Java.Util {
	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object {
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Milliseconds since 1970-01-01 UTC, as java.util.Date keeps them.
		public unsafe Date (long date) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (date);
			IntPtr klass = JNIEnv.FindClass ("java/util/Date");
			IntPtr ctor = JNIEnv.GetMethodID (klass, "<init>", "(J)V");
			SetHandle (JNIEnv.StartCreateInstance (klass, ctor, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, klass, ctor, __args);
		}

		public long Time {
			get { return JNIEnv.CallLongMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/Date"), "getTime", "()J")); }
		}
	}
}

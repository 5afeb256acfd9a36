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
		public Date (long date) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			CreatePeer ("(J)V", new JValue (date));
		}

		/// <summary>
		/// Read-only in this stub, unlike Mono.Android's Date.Time, which also has a setter.
		/// </summary>
		public long Time {
			get { return JNIEnv.CallLongMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/Date"), "getTime", "()J")); }
		}
	}
}

// Stands in for Mono.Android's Java.Interop namespace: JavaCast, a checked view of a Java object as
// another bound type.
using System;
using Android.Runtime;

namespace Java.Interop {
	public static class JavaObjectExtensions {
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			return instance == null ? null : (TResult) JNIEnv.GetPeer (instance.Handle, typeof (TResult));
		}
	}
}

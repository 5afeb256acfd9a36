/*
 * Binds the Java BeaconParser for .NET: a public no-argument constructor and SetBeaconLayout. A
 * caller creates a parser and passes it a layout string; SetBeaconLayout answers a parser, so the
 * two can be written as one expression. Both the constructor and the setter fetch their JNI method
 * ID once and keep it in a static field.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconParser", DoNotGenerateAcw=true)]
	public partial class BeaconParser : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconParser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconParser); }
		}

		protected BeaconParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/constructor[@name='BeaconParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BeaconParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so the constructor makes no
			// new Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A .NET subclass is created through its own Java class from GetType(), not through
			// the cached BeaconParser constructor ID.
			if (GetType () != typeof (BeaconParser)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance produces the handle that is set here, before
			// FinishCreateInstance runs the Java constructor on it.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached JNI ID of setBeaconLayout; it stays zero until the first call.
		/// </summary>
		static IntPtr id_setBeaconLayout_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/method[@name='setBeaconLayout' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBeaconLayout", "(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;", "")]
		public unsafe global::AltBeaconOrg.BoundBeacon.BeaconParser SetBeaconLayout (string beaconLayout)
		{
			if (id_setBeaconLayout_Ljava_lang_String_ == IntPtr.Zero)
				id_setBeaconLayout_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBeaconLayout", "(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;");
			// The layout text becomes a Java string local reference, which the finally below
			// deletes even if the Java call throws.
			IntPtr native_beaconLayout = JNIEnv.NewString (beaconLayout);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_beaconLayout);
				// Java answers this same parser, so the wrapper found is this one.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconParser> (JNIEnv.CallObjectMethod  (Handle, id_setBeaconLayout_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_beaconLayout);
			}
		}
	}
}

/*
 * Wraps the Java class org/altbeacon/bluetooth/BluetoothCrashResolver so .NET code can hold its
 * instances. Only the class lookup and the wrapping constructor are bound here, with no Java
 * methods.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.Bluetooth {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothCrashResolver", DoNotGenerateAcw=true)]
	public partial class BluetoothCrashResolver : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up once and keeps the handle in java_class_handle, so
				// later reads of class_ref reuse it.
				return JNIEnv.FindClass ("org/altbeacon/bluetooth/BluetoothCrashResolver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BluetoothCrashResolver); }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists; transfer says how this
		/// wrapper treats the JNI reference it is given.
		/// </summary>
		protected BluetoothCrashResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Binds two Java callback interfaces from the scanner package as C# interfaces with no members,
 * each paired with an internal invoker that wraps a Java object handle so it can be used through
 * that interface. Each invoker finds its Java class by name through JNIEnv.FindClass, keeps the
 * handle in its own static field, and gives that class and its own C# type to the Java.Lang.Object
 * base through ThresholdClass and ThresholdType. The two invokers share no state.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", "", "AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker")]
	public partial interface ICycledLeScanCallback : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", DoNotGenerateAcw=true)]
	internal partial class ICycledLeScanCallbackInvoker : global::Java.Lang.Object, ICycledLeScanCallback {

		/// <summary>
		/// Passed by reference to FindClass, so the class handle is kept here between lookups; each
		/// invoker has its own field.
		/// </summary>
		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", ref java_class_ref);
			}
		}

		/// <summary>
		/// Overridden so the base is given this interface's Java class, not the class of
		/// Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICycledLeScanCallbackInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as CycledLeScanCallback; none of its methods are called from here.
		/// </summary>
		public ICycledLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", "", "AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallbackInvoker")]
	public partial interface INonBeaconLeScanCallback : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", DoNotGenerateAcw=true)]
	internal partial class INonBeaconLeScanCallbackInvoker : global::Java.Lang.Object, INonBeaconLeScanCallback {

		/// <summary>
		/// Same pattern as the first invoker; the class name passed to FindClass matches the one in
		/// the Register attribute.
		/// </summary>
		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INonBeaconLeScanCallbackInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as NonBeaconLeScanCallback; none of its methods are called from here.
		/// </summary>
		public INonBeaconLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

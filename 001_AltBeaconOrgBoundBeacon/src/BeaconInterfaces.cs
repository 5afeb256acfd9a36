using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']"
	[Register ("org/altbeacon/beacon/BeaconConsumer", "", "AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker")]
	public partial interface IBeaconConsumer : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconConsumer", DoNotGenerateAcw=true)]
	internal partial class IBeaconConsumerInvoker : global::Java.Lang.Object, IBeaconConsumer {

		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconConsumer", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBeaconConsumerInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as BeaconConsumer; none of its methods are called from here.
		/// </summary>
		public IBeaconConsumerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']"
	[Register ("org/altbeacon/beacon/MonitorNotifier", "", "AltBeaconOrg.BoundBeacon.IMonitorNotifierInvoker")]
	public partial interface IMonitorNotifier : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/MonitorNotifier", DoNotGenerateAcw=true)]
	internal partial class IMonitorNotifierInvoker : global::Java.Lang.Object, IMonitorNotifier {

		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/MonitorNotifier", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMonitorNotifierInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as MonitorNotifier; none of its methods are called from here.
		/// </summary>
		public IMonitorNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='RangeNotifier']"
	[Register ("org/altbeacon/beacon/RangeNotifier", "", "AltBeaconOrg.BoundBeacon.IRangeNotifierInvoker")]
	public partial interface IRangeNotifier : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/RangeNotifier", DoNotGenerateAcw=true)]
	internal partial class IRangeNotifierInvoker : global::Java.Lang.Object, IRangeNotifier {

		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/RangeNotifier", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRangeNotifierInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as RangeNotifier; none of its methods are called from here.
		/// </summary>
		public IRangeNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Logging {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']"
	[Register ("org/altbeacon/beacon/logging/Logger", "", "AltBeaconOrg.BoundBeacon.Logging.ILoggerInvoker")]
	public partial interface ILogger : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/logging/Logger", DoNotGenerateAcw=true)]
	internal partial class ILoggerInvoker : global::Java.Lang.Object, ILogger {

		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/logging/Logger", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggerInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as Logger; none of its methods are called from here.
		/// </summary>
		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

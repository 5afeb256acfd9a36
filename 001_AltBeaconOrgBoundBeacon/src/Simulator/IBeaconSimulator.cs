using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Simulator {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.simulator']/interface[@name='BeaconSimulator']"
	[Register ("org/altbeacon/beacon/simulator/BeaconSimulator", "", "AltBeaconOrg.BoundBeacon.Simulator.IBeaconSimulatorInvoker")]
	public partial interface IBeaconSimulator : IJavaObject {
	}

	[global::Android.Runtime.Register ("org/altbeacon/beacon/simulator/BeaconSimulator", DoNotGenerateAcw=true)]
	internal partial class IBeaconSimulatorInvoker : global::Java.Lang.Object, IBeaconSimulator {

		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/simulator/BeaconSimulator", ref java_class_ref);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBeaconSimulatorInvoker); }
		}

		/// <summary>
		/// Wraps a Java object known only as BeaconSimulator; none of its methods are called from here.
		/// </summary>
		public IBeaconSimulatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	public abstract partial class CycledLeScanner : global::Java.Lang.Object {
		/// <summary>
		/// The scanners for each Android level derive from this; a Java object known only as a
		/// CycledLeScanner is wrapped by CycledLeScannerInvoker.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScanner", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CycledLeScanner); }
		}

		protected CycledLeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected abstract bool DeferScanIfNeeded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected abstract void FinishScan ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected abstract void StartScan ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected abstract void StopScan ();
	}
}

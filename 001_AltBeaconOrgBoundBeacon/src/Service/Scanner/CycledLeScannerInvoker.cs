/*
 * Wraps a Java object that is known only as a CycledLeScanner and gives the protected scan-cycle
 * methods a managed body that forwards each call to Java. Each method caches its method ID in a
 * static field, resolved against the CycledLeScanner class reference. Every call is virtual, so
 * Java runs the implementation of the object's actual class.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	internal partial class CycledLeScannerInvoker : global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner {

		/// <summary>
		/// Static ID caches for this wrapper. An ID resolved on CycledLeScanner works for any
		/// subclass instance, because a virtual JNI call dispatches on the object.
		/// </summary>
		static IntPtr id_deferScanIfNeeded;
		static IntPtr id_finishScan;
		static IntPtr id_startScan;
		static IntPtr id_stopScan;

		/// <summary>
		/// Instances come only from an existing handle; this class never creates a Java object.
		/// </summary>
		public CycledLeScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the invoker's own type. The methods in this class make no threshold comparison.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (CycledLeScannerInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override bool DeferScanIfNeeded ()
		{
			if (id_deferScanIfNeeded == IntPtr.Zero)
				id_deferScanIfNeeded = JNIEnv.GetMethodID (class_ref, "deferScanIfNeeded", "()Z");
			// No threshold check is made, so the call is always virtual and returns whatever the
			// object's real Java class computes.
			return JNIEnv.CallBooleanMethod (Handle, id_deferScanIfNeeded);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override void FinishScan ()
		{
			if (id_finishScan == IntPtr.Zero)
				id_finishScan = JNIEnv.GetMethodID (class_ref, "finishScan", "()V");
			// Virtual call; the object's actual Java class supplies finishScan.
			JNIEnv.CallVoidMethod (Handle, id_finishScan);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override void StartScan ()
		{
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");
			// Virtual call; the object's actual Java class supplies startScan.
			JNIEnv.CallVoidMethod (Handle, id_startScan);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			// Virtual call; the object's actual Java class supplies stopScan.
			JNIEnv.CallVoidMethod (Handle, id_stopScan);
		}

	}
}

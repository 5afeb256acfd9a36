/*
 * Gives managed code a peer for the Java class
 * org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop, another subclass of
 * CycledLeScanner. Its constructor takes the same six arguments as the Java constructor and adopts
 * the new Java handle. Calls from C# into the four scan-cycle methods go through lazily cached JNI
 * method IDs. Calls from Java come in through n_ callbacks whose delegates are built once and
 * named in the Register attributes. The static caches are shared by all instances of this class.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", DoNotGenerateAcw=true)]
	public partial class CycledLeScannerForLollipop : global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner {

		/// <summary>
		/// Class handle that FindClass caches through the ref argument. It hides the inherited
		/// field so this class resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two properties tell the methods below whether the runtime object is exactly this
		/// binding or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (CycledLeScannerForLollipop); }
		}

		/// <summary>
		/// Adopts an existing Java reference; no Java constructor runs on this path.
		/// </summary>
		protected CycledLeScannerForLollipop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the six-argument Java constructor, used only when this exact type is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/constructor[@name='CycledLeScannerForLollipop' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		public unsafe CycledLeScannerForLollipop (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::AltBeaconOrg.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, a Java object already backs this instance and no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V";
			try {
				// Arguments go into a stack array of six JValues in the order of the signature in
				// __id: context, scanPeriod (J), betweenScanPeriod (J), backgroundFlag (Z),
				// callback, crash resolver.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPeriod);
				__args [2] = new JValue (betweenScanPeriod);
				__args [3] = new JValue (backgroundFlag);
				__args [4] = new JValue (cycledLeScanCallback);
				__args [5] = new JValue (crashResolver);

						// For a managed subclass, the object is built from the subclass type and
						// the signature string, not from class_ref and the cached ID.
						if (GetType () != typeof (CycledLeScannerForLollipop)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), __id, __args),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, __id, __args);
							return;
						}

						// The constructor ID is looked up once, the first time this exact type is
						// built.
						if (id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ == IntPtr.Zero)
							id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V");

						// SetHandle takes over the local reference from StartCreateInstance before
						// FinishCreateInstance runs the Java constructor with the same arguments.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args);
			} finally {
				// The three reference-type arguments stay reachable until the JNI calls that use
				// their handles have finished.
				GC.KeepAlive (context);
				GC.KeepAlive (cycledLeScanCallback);
				GC.KeepAlive (crashResolver);
			}
		}

		/// <summary>
		/// Delegate used by the runtime for Java calls to deferScanIfNeeded. It is created once and
		/// cached.
		/// </summary>
		static Delegate cb_deferScanIfNeeded;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute below, which is why the unused-member
		/// warning is turned off around it.
		/// </summary>
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeferScanIfNeeded);
			return cb_deferScanIfNeeded;
		}

		/// <summary>
		/// Maps the Java this to its managed peer without taking over the reference and returns the
		/// value of the virtual DeferScanIfNeeded to Java.
		/// </summary>
		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeferScanIfNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved on first call and kept for later calls.
		/// </summary>
		static IntPtr id_deferScanIfNeeded;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override bool DeferScanIfNeeded ()
		{
			if (id_deferScanIfNeeded == IntPtr.Zero)
				id_deferScanIfNeeded = JNIEnv.GetMethodID (class_ref, "deferScanIfNeeded", "()Z");

			// For an exact instance a virtual call is made. For a managed subclass the Java method
			// of this class is called nonvirtually, so a base call from an override does not loop
			// back into that override. The ID for that branch is looked up on every call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deferScanIfNeeded);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deferScanIfNeeded", "()Z"));
		}

		/// <summary>
		/// Cached delegate for Java calls to finishScan.
		/// </summary>
		static Delegate cb_finishScan;
#pragma warning disable 0169
		static Delegate GetFinishScanHandler ()
		{
			if (cb_finishScan == null)
				cb_finishScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FinishScan);
			return cb_finishScan;
		}

		/// <summary>
		/// Passes a Java call of finishScan on to the managed peer.
		/// </summary>
		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinishScan ();
		}
#pragma warning restore 0169

		static IntPtr id_finishScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override void FinishScan ()
		{
			if (id_finishScan == IntPtr.Zero)
				id_finishScan = JNIEnv.GetMethodID (class_ref, "finishScan", "()V");

			// Picks virtual or nonvirtual dispatch the same way as DeferScanIfNeeded.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_finishScan);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finishScan", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to startScan.
		/// </summary>
		static Delegate cb_startScan;
#pragma warning disable 0169
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScan);
			return cb_startScan;
		}

		/// <summary>
		/// Passes a Java call of startScan on to the managed peer.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan ();
		}
#pragma warning restore 0169

		static IntPtr id_startScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override void StartScan ()
		{
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");

			// A subclass calling base ends up in the Java startScan of this class through the
			// nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startScan);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startScan", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to stopScan.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Passes a Java call of stopScan on to the managed peer.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		static IntPtr id_stopScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");

			// The threshold check decides whether Java may dispatch to an override or must run
			// this class's own stopScan.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopScan);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopScan", "()V"));
		}

	}
}

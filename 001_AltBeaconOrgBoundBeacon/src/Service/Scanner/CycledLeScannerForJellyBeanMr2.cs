/*
 * Gives managed code a peer for the Java class
 * org/altbeacon/beacon/service/scanner/CycledLeScannerForJellyBeanMr2, which derives from
 * CycledLeScanner. The constructor passes a context, two long periods, a flag, a scan callback and
 * a crash resolver to the Java constructor and adopts the handle it gets back. Each overridden
 * scan-cycle method looks up its JNI method ID on first use, caches it in a static field and calls
 * the Java method. A matching n_ callback and its cached delegate let Java calls reach a managed
 * override. All cached IDs and delegates are static, so every instance shares them.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScannerForJellyBeanMr2", DoNotGenerateAcw=true)]
	public partial class CycledLeScannerForJellyBeanMr2 : global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner {

		/// <summary>
		/// Cached Java class handle. JNIEnv.FindClass fills it through the ref argument on first
		/// use and returns it afterwards. The new modifier hides the inherited field of the same
		/// name, so this class keeps its own handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScannerForJellyBeanMr2", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level of the hierarchy this binding stands
		/// for. Each method below compares GetType() with ThresholdType to choose between a virtual
		/// and a nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (CycledLeScannerForJellyBeanMr2); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object. The transfer argument
		/// says whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected CycledLeScannerForJellyBeanMr2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID. It is resolved once and reused only when the instance is created
		/// as this exact type.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/constructor[@name='CycledLeScannerForJellyBeanMr2' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		public unsafe CycledLeScannerForJellyBeanMr2 (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::AltBeaconOrg.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so the
			// constructor stops instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor: Context, long (J), long (J), boolean (Z),
			// callback, crash resolver, returning void. It must match the order in which __args is
			// filled.
			const string __id = "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V";
			try {
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPeriod);
				__args [2] = new JValue (betweenScanPeriod);
				__args [3] = new JValue (backgroundFlag);
				__args [4] = new JValue (cycledLeScanCallback);
				__args [5] = new JValue (crashResolver);

						// A managed subclass has a Java class of its own. It is therefore created
						// from GetType() and the signature string, because the cached constructor
						// ID belongs only to this exact class.
						if (GetType () != typeof (CycledLeScannerForJellyBeanMr2)) {
							// StartCreateInstance returns a local reference, and SetHandle takes
							// it over (TransferLocalRef). FinishCreateInstance then runs the Java
							// constructor on that handle with the same arguments.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), __id, __args),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, __id, __args);
							return;
						}

						// A zero ID means it has not been resolved yet. Later direct constructions
						// skip the lookup.
						if (id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ == IntPtr.Zero)
							id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V");

						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args);
			} finally {
				// The JValue entries hold only the raw handles of these wrappers, so the wrappers
				// are kept reachable until the JNI calls have returned. The long and bool
				// arguments are plain values and need no such care.
				GC.KeepAlive (context);
				GC.KeepAlive (cycledLeScanCallback);
				GC.KeepAlive (crashResolver);
			}
		}

		/// <summary>
		/// Cached delegate for the route from Java to managed code for deferScanIfNeeded. It is
		/// created on first request and then reused.
		/// </summary>
		static Delegate cb_deferScanIfNeeded;
#pragma warning disable 0169
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeferScanIfNeeded);
			return cb_deferScanIfNeeded;
		}

		/// <summary>
		/// Runs when Java calls deferScanIfNeeded on an object with a managed peer. It looks up the
		/// peer without taking over the reference and calls the virtual method, so a managed
		/// override's result goes back to Java.
		/// </summary>
		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeferScanIfNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual call path, cached on the first call.
		/// </summary>
		static IntPtr id_deferScanIfNeeded;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override bool DeferScanIfNeeded ()
		{
			if (id_deferScanIfNeeded == IntPtr.Zero)
				id_deferScanIfNeeded = JNIEnv.GetMethodID (class_ref, "deferScanIfNeeded", "()Z");

			// For an object of exactly this type, a virtual call lets Java run the most derived
			// implementation. For a managed subclass that calls base, a virtual call would go back
			// into its own override, so the Java code of this class is called nonvirtually. That
			// second ID is looked up on every such call and is not cached.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deferScanIfNeeded);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deferScanIfNeeded", "()Z"));
		}

		/// <summary>
		/// Cached delegate for Java calls to finishScan, built on first request.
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
		/// Forwards a Java call of finishScan to the managed peer's virtual FinishScan.
		/// </summary>
		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinishScan ();
		}
#pragma warning restore 0169

		static IntPtr id_finishScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override void FinishScan ()
		{
			if (id_finishScan == IntPtr.Zero)
				id_finishScan = JNIEnv.GetMethodID (class_ref, "finishScan", "()V");

			// Same virtual or nonvirtual choice as in DeferScanIfNeeded, for a void method.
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
		/// Forwards a Java call of startScan to the managed peer, so a managed override runs.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan ();
		}
#pragma warning restore 0169

		static IntPtr id_startScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override void StartScan ()
		{
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");

			// Only an exact instance of this type calls virtually; a subclass reaches the Java
			// startScan of this class without recursing into its own override.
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
		/// Forwards a Java call of stopScan to the managed peer's StopScan.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2 __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScannerForJellyBeanMr2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		static IntPtr id_stopScan;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForJellyBeanMr2']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");

			// The nonvirtual branch resolves the ID against ThresholdClass each time instead of
			// using id_stopScan.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopScan);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopScan", "()V"));
		}

	}
}

/*
 * Wraps a Java monitoring-state object through JNI, so managed code can create one from an inside
 * flag and a region, read both values back, and convert it to and from an Android Bundle. Each
 * Java method ID is looked up on first use and cached in a static field shared by all instances.
 * Getters choose between a virtual and a nonvirtual Java call depending on whether the instance is
 * a managed subclass. The Get…Handler and n_ pairs are the entry points Java uses to reach managed
 * overrides of IsInside, Region and ToBundle.
 */
using System;
using Android.Runtime;


namespace AltBeaconOrg.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/MonitoringData", DoNotGenerateAcw=true)]
	public partial class MonitoringData : global::Java.Lang.Object {
		/// <summary>
		/// Cached global class handle; FindClass fills it through the ref on the first class_ref
		/// read and reuses it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/MonitoringData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark this binding's level, so the member calls
		/// below can detect whether the running instance is a further-derived managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonitoringData); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected MonitoringData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_ZLorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/constructor[@name='MonitoringData' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register (".ctor", "(ZLorg/altbeacon/beacon/Region;)V", "")]
		public unsafe MonitoringData (bool inside, global::AltBeaconOrg.BoundBeacon.Region region) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so creating a second Java
			// object here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are marshalled once into a stack buffer and reused by whichever
			// creation path runs below.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (inside);
			__args [1] = new JValue (region);
			// A managed subclass must be instantiated by its own type so that Java creates the
			// matching callable wrapper, not a plain instance of the bound class.
			if (GetType () != typeof (MonitoringData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(ZLorg/altbeacon/beacon/Region;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ZLorg/altbeacon/beacon/Region;)V", __args);
				return;
			}

			// For the exact type, the constructor ID is resolved once and cached, then used for
			// direct creation on class_ref.
			if (id_ctor_ZLorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_ctor_ZLorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ZLorg/altbeacon/beacon/Region;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_ZLorg_altbeacon_beacon_Region_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ZLorg_altbeacon_beacon_Region_, __args);
			// Keeps region reachable until the Java constructor has finished using the handle
			// copied into __args.
			global::System.GC.KeepAlive (region);
		}

		static Delegate cb_isInside;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate lazily and caches it, so every later Java lookup of
		/// this connector gets the same delegate.
		/// </summary>
		static Delegate GetIsInsideHandler ()
		{
			if (cb_isInside == null)
				cb_isInside = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInside);
			return cb_isInside;
		}

		/// <summary>
		/// Java calls this for a managed override: it finds the existing wrapper for the Java
		/// object without taking ownership and returns the managed IsInside value.
		/// </summary>
		static bool n_IsInside (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInside;
		}
#pragma warning restore 0169

		static IntPtr id_isInside;
		public virtual unsafe bool IsInside {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='isInside' and count(parameter)=0]"
			[Register ("isInside", "()Z", "GetIsInsideHandler")]
			get {
				if (id_isInside == IntPtr.Zero)
					id_isInside = JNIEnv.GetMethodID (class_ref, "isInside", "()Z");
				// Exact type calls isInside virtually; a subclass calls this class's Java version
				// nonvirtually so the call does not route back into the managed override and
				// recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isInside);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInside", "()Z"));
			}
		}

		static Delegate cb_getRegion;
#pragma warning disable 0169
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRegion);
			return cb_getRegion;
		}

		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result to a local JNI reference that is handed back to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.Region);
		}
#pragma warning restore 0169

		static IntPtr id_getRegion;
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Region Region {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='getRegion' and count(parameter)=0]"
			[Register ("getRegion", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionHandler")]
			get {
				if (id_getRegion == IntPtr.Zero)
					id_getRegion = JNIEnv.GetMethodID (class_ref, "getRegion", "()Lorg/altbeacon/beacon/Region;");
				// Same dispatch rule as IsInside; the returned local reference is passed to
				// GetObject with TransferLocalRef, so the wrapper takes ownership of it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (JNIEnv.CallObjectMethod  (Handle, id_getRegion), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRegion", "()Lorg/altbeacon/beacon/Region;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_fromBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/MonitoringData;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.MonitoringData FromBundle (global::Android.OS.Bundle bundle)
		{
			// Static method, so its ID comes from GetStaticMethodID and no instance or dispatch
			// check is involved.
			if (id_fromBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_fromBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/MonitoringData;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bundle);
			// The static call's result reference is handed to GetObject with TransferLocalRef,
			// which wraps it as a MonitoringData for the caller.
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringData __ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringData> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBundle_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			// Holds bundle alive until the static call that reads its handle has returned.
			global::System.GC.KeepAlive (bundle);
			return __ret;
		}

		static Delegate cb_toBundle;
#pragma warning disable 0169
		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBundle);
			return cb_toBundle;
		}

		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringData __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the possibly overridden ToBundle and hands the resulting Bundle back to Java
			// as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}
#pragma warning restore 0169

		static IntPtr id_toBundle;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle ToBundle ()
		{
			if (id_toBundle == IntPtr.Zero)
				id_toBundle = JNIEnv.GetMethodID (class_ref, "toBundle", "()Landroid/os/Bundle;");
			// Exact type calls toBundle virtually; a managed subclass calls it nonvirtually on
			// ThresholdClass, as in the getters above.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_toBundle), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toBundle", "()Landroid/os/Bundle;")), JniHandleOwnership.TransferLocalRef);
		}
	}
}

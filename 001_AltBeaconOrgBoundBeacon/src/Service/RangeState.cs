/*
 * Wraps the Java class org/altbeacon/beacon/service/RangeState so managed code can build one from
 * a Callback, read its callback, switch a static tracking-cache flag, add beacons and fetch them
 * through finalizeBeacons. Each member looks up a JNI method ID on first use, caches it in a
 * static field, and then calls through JNIEnv on the object's Handle. The n_ methods and their
 * Get...Handler delegate factories run the other way, letting Java reach managed overrides of
 * Callback, AddBeacon and FinalizeBeacons. When the runtime type is a managed subclass, calls
 * dispatch nonvirtually against ThresholdClass so the Java implementation runs instead of looping
 * back into the override.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;
using Java.Lang;

namespace AltBeaconOrg.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangeState", DoNotGenerateAcw=true)]
	public class RangeState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Holds the Java class reference; it is passed by ref to FindClass in class_ref so the
		/// lookup result can be stored and reused.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/RangeState", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java and managed hierarchies meet: when
		/// GetType() equals ThresholdType there is no managed subclass, so ordinary virtual Java
		/// dispatch is used.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RangeState); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference.
		/// </summary>
		protected RangeState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lorg_altbeacon_beacon_service_Callback_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/constructor[@name='RangeState' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.Callback']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/service/Callback;)V", "")]
		public unsafe RangeState (global::AltBeaconOrg.BoundBeacon.Service.Callback c) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a wrapper for an existing Java object is being
			// built, so no new Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			// For a managed subclass, the Java instance is created from the runtime type so its
			// peer matches the subclass; the cached constructor ID below serves only plain
			// RangeState.
			if (GetType () != typeof (RangeState)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lorg/altbeacon/beacon/service/Callback;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/altbeacon/beacon/service/Callback;)V", __args);
				return;
			}

			if (id_ctor_Lorg_altbeacon_beacon_service_Callback_ == IntPtr.Zero)
				id_ctor_Lorg_altbeacon_beacon_service_Callback_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/altbeacon/beacon/service/Callback;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_altbeacon_beacon_service_Callback_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_service_Callback_, __args);
			// Keeps c reachable until the Java constructor has used it, since the JValue in __args
			// carries only its raw handle.
			GC.KeepAlive (c);
		}

		static Delegate cb_getCallback;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate once and reuses it; the Register attribute on the
		/// Callback getter names this factory.
		/// </summary>
		static Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback == null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Runs when Java calls getCallback on a managed peer: finds the managed object without
		/// taking the reference, reads its possibly overridden Callback, and returns it as a new
		/// local JNI handle.
		/// </summary>
		static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}
#pragma warning restore 0169

		static IntPtr id_getCallback;
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.Callback Callback {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='getCallback' and count(parameter)=0]"
			[Register ("getCallback", "()Lorg/altbeacon/beacon/service/Callback;", "GetGetCallbackHandler")]
			get {
				if (id_getCallback == IntPtr.Zero)
					id_getCallback = JNIEnv.GetMethodID (class_ref, "getCallback", "()Lorg/altbeacon/beacon/service/Callback;");
				// Plain RangeState calls virtually with the cached ID; a subclass calls Java's
				// getCallback nonvirtually so that an override calling base does not bounce back
				// through n_GetCallback. That branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (JNIEnv.CallObjectMethod (Handle, id_getCallback), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCallback", "()Lorg/altbeacon/beacon/service/Callback;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUseTrackingCache;
		static IntPtr id_setUseTrackingCache_Z;
		/// <summary>
		/// Static, so both accessors work on class_ref with no instance; the getter and setter each
		/// cache their own method ID.
		/// </summary>
		public static unsafe bool UseTrackingCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='getUseTrackingCache' and count(parameter)=0]"
			[Register ("getUseTrackingCache", "()Z", "GetGetUseTrackingCacheHandler")]
			get {
				if (id_getUseTrackingCache == IntPtr.Zero)
					id_getUseTrackingCache = JNIEnv.GetStaticMethodID (class_ref, "getUseTrackingCache", "()Z");
				return JNIEnv.CallStaticBooleanMethod(class_ref, id_getUseTrackingCache);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='setUseTrackingCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseTrackingCache", "(Z)V", "GetSetUseTrackingCache_ZHandler")]
			set {
				if (id_setUseTrackingCache_Z == IntPtr.Zero)
					id_setUseTrackingCache_Z = JNIEnv.GetStaticMethodID (class_ref, "setUseTrackingCache", "(Z)V");
				// The bool goes into a single JValue matching the (Z)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setUseTrackingCache_Z, __args);
			}
		}

		static Delegate cb_addBeacon_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetAddBeacon_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_addBeacon_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_addBeacon_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddBeacon_Lorg_altbeacon_beacon_Beacon_);
			return cb_addBeacon_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Java-to-managed path for addBeacon: the receiver and the beacon are both resolved
		/// without taking ownership of their JNI references, then handed to the possibly overridden
		/// AddBeacon.
		/// </summary>
		static void n_AddBeacon_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.AddBeacon (beacon);
		}
#pragma warning restore 0169

		static IntPtr id_addBeacon_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='addBeacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("addBeacon", "(Lorg/altbeacon/beacon/Beacon;)V", "GetAddBeacon_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void AddBeacon (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_addBeacon_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_addBeacon_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "addBeacon", "(Lorg/altbeacon/beacon/Beacon;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (beacon);
			// Same split as the Callback getter: virtual dispatch for plain RangeState, nonvirtual
			// against ThresholdClass for subclasses, which avoids recursion through n_AddBeacon.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addBeacon_Lorg_altbeacon_beacon_Beacon_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBeacon", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
			// Keeps beacon alive until the JNI call has returned, since __args holds only its
			// handle.
			GC.KeepAlive (beacon);
		}

		static Delegate cb_finalizeBeacons;
#pragma warning disable 0169
		static Delegate GetFinalizeBeaconsHandler ()
		{
			if (cb_finalizeBeacons == null)
				cb_finalizeBeacons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FinalizeBeacons);
			return cb_finalizeBeacons;
		}

		/// <summary>
		/// Java-to-managed path for finalizeBeacons: the managed collection returned by the
		/// override is turned into a local JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_FinalizeBeacons (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.RangeState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.RangeState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Beacon>.ToLocalJniHandle (__this.FinalizeBeacons ());
		}
#pragma warning restore 0169

		static IntPtr id_finalizeBeacons;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']/method[@name='finalizeBeacons' and count(parameter)=0]"
		[Register ("finalizeBeacons", "()Ljava/util/Collection;", "GetFinalizeBeaconsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Beacon> FinalizeBeacons ()
		{
			if (id_finalizeBeacons == IntPtr.Zero)
				id_finalizeBeacons = JNIEnv.GetMethodID (class_ref, "finalizeBeacons", "()Ljava/util/Collection;");
			// The returned java.util.Collection is wrapped as a JavaCollection of Beacon, and
			// TransferLocalRef gives the wrapper ownership of the local reference so it is
			// released by the wrapper, not left to the caller.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Beacon>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_finalizeBeacons), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Beacon>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finalizeBeacons", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
		}

	}
}

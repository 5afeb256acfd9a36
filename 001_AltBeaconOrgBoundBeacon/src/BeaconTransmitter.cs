/*
 * Wraps a Java beacon transmitter object for managed code; each public member looks up a JNI
 * method ID once, caches it in a static field, and forwards the call to the Java object held in
 * Handle. Calls run in two directions. Managed callers use the properties and methods, which pick
 * virtual or non-virtual JNI dispatch by comparing the runtime type with ThresholdType. Java calls
 * to an overridable member arrive through the n_ static methods, which the Get...Handler delegates
 * expose under the names in each Register attribute. Every member needs Handle set first, either
 * by the public constructor creating a Java object or by the protected constructor adopting an
 * existing reference.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconTransmitter", DoNotGenerateAcw=true)]
	public class BeaconTransmitter : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='NOT_SUPPORTED_BLE']"
		[Register ("NOT_SUPPORTED_BLE")]
		public const int NotSupportedBle = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='NOT_SUPPORTED_CANNOT_GET_ADVERTISER']"
		[Register ("NOT_SUPPORTED_CANNOT_GET_ADVERTISER")]
		public const int NotSupportedCannotGetAdvertiser = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='NOT_SUPPORTED_CANNOT_GET_ADVERTISER_MULTIPLE_ADVERTISEMENTS']"
		[Register ("NOT_SUPPORTED_CANNOT_GET_ADVERTISER_MULTIPLE_ADVERTISEMENTS")]
		public const int NotSupportedCannotGetAdvertiserMultipleAdvertisements = (int) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='NOT_SUPPORTED_MIN_SDK']"
		[Register ("NOT_SUPPORTED_MIN_SDK")]
		public const int NotSupportedMinSdk = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='NOT_SUPPORTED_MULTIPLE_ADVERTISEMENTS']"
		[Register ("NOT_SUPPORTED_MULTIPLE_ADVERTISEMENTS")]
		[global::System.Obsolete ("deprecated")]
		public const int NotSupportedMultipleAdvertisements = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/field[@name='SUPPORTED']"
		[Register ("SUPPORTED")]
		public const int Supported = (int) 0;

		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref and reused afterwards;
		/// 'new' hides the field of the same name on the base class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass takes the cache by ref, so the class is resolved only while java_class_handle
		/// is still zero and every later read returns the stored handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconTransmitter", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementations are called when the runtime type is a managed
		/// subclass; see the non-virtual branches below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance member: equal means a plain BeaconTransmitter,
		/// so normal virtual JNI dispatch is used; different means a managed subclass, so the base
		/// Java method is called non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconTransmitter); }
		}

		/// <summary>
		/// Adopts an existing Java reference instead of creating a Java object; transfer says
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected BeaconTransmitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java two-argument constructor, looked up on the first direct
		/// construction and reused for later ones.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/constructor[@name='BeaconTransmitter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.altbeacon.beacon.BeaconParser']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", "")]
		public unsafe BeaconTransmitter (global::Android.Content.Context context, global::AltBeaconOrg.BoundBeacon.BeaconParser parser) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound a Java object, as when
			// the instance is being built for a Java-side object, so a second Java object must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JNI argument slots in Java parameter order: context first, parser second,
				// matching the descriptor
				// (Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (parser);
				// For a managed subclass the Java object must be of the subclass's own Java type,
				// so creation goes by GetType() and the descriptor string rather than by the
				// cached constructor ID of this class.
				if (GetType () != typeof (BeaconTransmitter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two: StartCreateInstance allocates the Java object and
					// SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
					// constructor, so Handle is already set if that constructor calls back into
					// managed code.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", __args);
					return;
				}

				// Direct path for an exact BeaconTransmitter: the constructor ID is looked up on
				// class_ref once and reused.
				if (id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V");
				// TransferLocalRef hands the new local JNI reference to this wrapper, which takes
				// over its lifetime.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_, __args);
				// Keeps both managed argument wrappers reachable until the Java constructor has
				// returned, so their Java references are not released while the call still reads
				// them.
				GC.KeepAlive (context);
				GC.KeepAlive (parser);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAdvertiseMode; built on first request
		/// and then reused.
		/// </summary>
		static Delegate cb_getAdvertiseMode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the AdvertiseMode getter;
		/// JNINativeWrapper.CreateDelegate wraps n_GetAdvertiseMode for calls coming from Java.
		/// </summary>
		static Delegate GetGetAdvertiseModeHandler ()
		{
			if (cb_getAdvertiseMode == null)
				cb_getAdvertiseMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdvertiseMode);
			return cb_getAdvertiseMode;
		}

		/// <summary>
		/// Entry point when Java calls getAdvertiseMode on the Java object of a managed subclass:
		/// it finds the managed wrapper and reads the virtual property, so a managed override
		/// supplies the value.
		/// </summary>
		static int n_GetAdvertiseMode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the caller; the wrapper is only
			// looked up, not given the reference.
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdvertiseMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setAdvertiseMode; built lazily like the
		/// getter's.
		/// </summary>
		static Delegate cb_setAdvertiseMode_I;
#pragma warning disable 0169
		static Delegate GetSetAdvertiseMode_IHandler ()
		{
			if (cb_setAdvertiseMode_I == null)
				cb_setAdvertiseMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAdvertiseMode_I);
			return cb_setAdvertiseMode_I;
		}

		/// <summary>
		/// Java-side setAdvertiseMode on a subclass's Java object lands here and is forwarded to
		/// the virtual setter, so a managed override sees the int unchanged.
		/// </summary>
		static void n_SetAdvertiseMode_I (IntPtr jnienv, IntPtr native__this, int mAdvertiseMode)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdvertiseMode = mAdvertiseMode;
		}
#pragma warning restore 0169

		static IntPtr id_getAdvertiseMode;
		static IntPtr id_setAdvertiseMode_I;
		/// <summary>
		/// Both accessors read and write the value held by the Java object; no copy is kept on the
		/// managed side.
		/// </summary>
		public virtual unsafe int AdvertiseMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='getAdvertiseMode' and count(parameter)=0]"
			[Register ("getAdvertiseMode", "()I", "GetGetAdvertiseModeHandler")]
			get {
				// First use looks up the ID on class_ref; later uses skip the lookup because the
				// field is then non-zero.
				if (id_getAdvertiseMode == IntPtr.Zero)
					id_getAdvertiseMode = JNIEnv.GetMethodID (class_ref, "getAdvertiseMode", "()I");
				try {

					// In the subclass branch the ID is fetched from ThresholdClass on every call
					// instead of being cached; CallNonvirtualIntMethod then runs the base Java
					// getter even though the Java object's class overrides it, so a managed
					// override that calls base gets the Java value instead of re-entering itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAdvertiseMode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdvertiseMode", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='setAdvertiseMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAdvertiseMode", "(I)V", "GetSetAdvertiseMode_IHandler")]
			set {
				if (id_setAdvertiseMode_I == IntPtr.Zero)
					id_setAdvertiseMode_I = JNIEnv.GetMethodID (class_ref, "setAdvertiseMode", "(I)V");
				try {
					// One slot holding the new int; stack memory is enough because the JNI call
					// finishes before the setter returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAdvertiseMode_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdvertiseMode", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getAdvertiseTxPowerLevel, filled on first request.
		/// </summary>
		static Delegate cb_getAdvertiseTxPowerLevel;
#pragma warning disable 0169
		static Delegate GetGetAdvertiseTxPowerLevelHandler ()
		{
			if (cb_getAdvertiseTxPowerLevel == null)
				cb_getAdvertiseTxPowerLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdvertiseTxPowerLevel);
			return cb_getAdvertiseTxPowerLevel;
		}

		/// <summary>
		/// Forwards a Java-side getAdvertiseTxPowerLevel to the virtual property so a managed
		/// override answers.
		/// </summary>
		static int n_GetAdvertiseTxPowerLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdvertiseTxPowerLevel;
		}
#pragma warning restore 0169

		static Delegate cb_setAdvertiseTxPowerLevel_I;
#pragma warning disable 0169
		static Delegate GetSetAdvertiseTxPowerLevel_IHandler ()
		{
			if (cb_setAdvertiseTxPowerLevel_I == null)
				cb_setAdvertiseTxPowerLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAdvertiseTxPowerLevel_I);
			return cb_setAdvertiseTxPowerLevel_I;
		}

		static void n_SetAdvertiseTxPowerLevel_I (IntPtr jnienv, IntPtr native__this, int mAdvertiseTxPowerLevel)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdvertiseTxPowerLevel = mAdvertiseTxPowerLevel;
		}
#pragma warning restore 0169

		static IntPtr id_getAdvertiseTxPowerLevel;
		static IntPtr id_setAdvertiseTxPowerLevel_I;
		/// <summary>
		/// Same dispatch rules as AdvertiseMode: virtual JNI call for an exact BeaconTransmitter,
		/// non-virtual base call for a managed subclass.
		/// </summary>
		public virtual unsafe int AdvertiseTxPowerLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='getAdvertiseTxPowerLevel' and count(parameter)=0]"
			[Register ("getAdvertiseTxPowerLevel", "()I", "GetGetAdvertiseTxPowerLevelHandler")]
			get {
				if (id_getAdvertiseTxPowerLevel == IntPtr.Zero)
					id_getAdvertiseTxPowerLevel = JNIEnv.GetMethodID (class_ref, "getAdvertiseTxPowerLevel", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAdvertiseTxPowerLevel);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdvertiseTxPowerLevel", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='setAdvertiseTxPowerLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAdvertiseTxPowerLevel", "(I)V", "GetSetAdvertiseTxPowerLevel_IHandler")]
			set {
				if (id_setAdvertiseTxPowerLevel_I == IntPtr.Zero)
					id_setAdvertiseTxPowerLevel_I = JNIEnv.GetMethodID (class_ref, "setAdvertiseTxPowerLevel", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAdvertiseTxPowerLevel_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdvertiseTxPowerLevel", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of isConnectable; the boolean getter uses the descriptor
		/// ()Z.
		/// </summary>
		static Delegate cb_isConnectable;
#pragma warning disable 0169
		static Delegate GetIsConnectableHandler ()
		{
			if (cb_isConnectable == null)
				cb_isConnectable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsConnectable);
			return cb_isConnectable;
		}

		/// <summary>
		/// Routes a Java isConnectable call on a subclass's Java object to the managed Connectable
		/// getter.
		/// </summary>
		static bool n_IsConnectable (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connectable;
		}
#pragma warning restore 0169

		static Delegate cb_setConnectable_Z;
#pragma warning disable 0169
		static Delegate GetSetConnectable_ZHandler ()
		{
			if (cb_setConnectable_Z == null)
				cb_setConnectable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetConnectable_Z);
			return cb_setConnectable_Z;
		}

		static void n_SetConnectable_Z (IntPtr jnienv, IntPtr native__this, bool connectable)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connectable = connectable;
		}
#pragma warning restore 0169

		static IntPtr id_isConnectable;
		static IntPtr id_setConnectable_Z;
		/// <summary>
		/// Maps the Java pair isConnectable/setConnectable onto one property; the setter passes the
		/// bool as a JNI boolean with descriptor (Z)V.
		/// </summary>
		public virtual unsafe bool Connectable {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='isConnectable' and count(parameter)=0]"
			[Register ("isConnectable", "()Z", "GetIsConnectableHandler")]
			get {
				if (id_isConnectable == IntPtr.Zero)
					id_isConnectable = JNIEnv.GetMethodID (class_ref, "isConnectable", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isConnectable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isConnectable", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='setConnectable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setConnectable", "(Z)V", "GetSetConnectable_ZHandler")]
			set {
				if (id_setConnectable_Z == IntPtr.Zero)
					id_setConnectable_Z = JNIEnv.GetMethodID (class_ref, "setConnectable", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setConnectable_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectable", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of isStarted; there is no setter, so no second delegate.
		/// </summary>
		static Delegate cb_isStarted;
#pragma warning disable 0169
		static Delegate GetIsStartedHandler ()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStarted);
			return cb_isStarted;
		}

		static bool n_IsStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStarted;
		}
#pragma warning restore 0169

		static IntPtr id_isStarted;
		/// <summary>
		/// Read-only: it only has a getter, mapped to the Java isStarted method, so its value can
		/// change only on the Java side.
		/// </summary>
		public virtual unsafe bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				// Lazy lookup as elsewhere; a zero ID means isStarted has not yet been resolved in
				// this process.
				if (id_isStarted == IntPtr.Zero)
					id_isStarted = JNIEnv.GetMethodID (class_ref, "isStarted", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isStarted);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStarted", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static method ID, looked up with GetStaticMethodID because checkTransmissionSupported is
		/// a Java static method and needs no instance.
		/// </summary>
		static IntPtr id_checkTransmissionSupported_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='checkTransmissionSupported' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("checkTransmissionSupported", "(Landroid/content/Context;)I", "")]
		public static unsafe int CheckTransmissionSupported (global::Android.Content.Context context)
		{
			// No Handle or ThresholdType check is needed here: a static call has no object to
			// dispatch on, so it always goes to class_ref.
			if (id_checkTransmissionSupported_Landroid_content_Context_ == IntPtr.Zero)
				id_checkTransmissionSupported_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "checkTransmissionSupported", "(Landroid/content/Context;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// The Java int result is returned unchanged; the constants at the top of the class
				// hold the values registered under the Java field names.
				var __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_checkTransmissionSupported_Landroid_content_Context_, __args);
				return __rm;
			} finally {
				// In the finally block so context stays reachable until the call ends, even when
				// the call throws.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of setBeacon, which take an object reference and so use an
		/// IntPtr argument.
		/// </summary>
		static Delegate cb_setBeacon_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetSetBeacon_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_setBeacon_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_setBeacon_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBeacon_Lorg_altbeacon_beacon_Beacon_);
			return cb_setBeacon_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Receives two raw JNI references and turns each into its managed wrapper before calling
		/// the virtual SetBeacon.
		/// </summary>
		static void n_SetBeacon_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the lookup of native__this, this GetObject overload takes no jnienv;
			// DoNotTransfer again leaves the reference owned by the Java caller.
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.SetBeacon (beacon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setBeacon with descriptor (Lorg/altbeacon/beacon/Beacon;)V: one Beacon
		/// argument, no result.
		/// </summary>
		static IntPtr id_setBeacon_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='setBeacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("setBeacon", "(Lorg/altbeacon/beacon/Beacon;)V", "GetSetBeacon_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void SetBeacon (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_setBeacon_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_setBeacon_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "setBeacon", "(Lorg/altbeacon/beacon/Beacon;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (beacon);

				// A managed override that calls base.SetBeacon reaches the else branch and runs
				// the Java setBeacon of this class, not the subclass's Java override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBeacon_Lorg_altbeacon_beacon_Beacon_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeacon", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
			} finally {
				// Keeps the beacon wrapper alive until the JNI call has returned, so its Java
				// reference is not released mid-call.
				GC.KeepAlive (beacon);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of setBeaconParser.
		/// </summary>
		static Delegate cb_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
#pragma warning disable 0169
		static Delegate GetSetBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Handler ()
		{
			if (cb_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ == null)
				cb_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBeaconParser_Lorg_altbeacon_beacon_BeaconParser_);
			return cb_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
		}

		/// <summary>
		/// Converts the Java references for the transmitter and the parser to managed wrappers and
		/// forwards to the virtual SetBeaconParser.
		/// </summary>
		static void n_SetBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParser)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.BeaconParser beaconParser = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconParser> (native_beaconParser, JniHandleOwnership.DoNotTransfer);
			__this.SetBeaconParser (beaconParser);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setBeaconParser, descriptor (Lorg/altbeacon/beacon/BeaconParser;)V.
		/// </summary>
		static IntPtr id_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='setBeaconParser' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconParser']]"
		[Register ("setBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)V", "GetSetBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Handler")]
		public virtual unsafe void SetBeaconParser (global::AltBeaconOrg.BoundBeacon.BeaconParser beaconParser)
		{
			if (id_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ == IntPtr.Zero)
				id_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ = JNIEnv.GetMethodID (class_ref, "setBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (beaconParser);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBeaconParser_Lorg_altbeacon_beacon_BeaconParser_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)V"), __args);
			} finally {
				GC.KeepAlive (beaconParser);
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument startAdvertising; each of the three overloads has its
		/// own cache because Java tells them apart by descriptor.
		/// </summary>
		static Delegate cb_startAdvertising;
#pragma warning disable 0169
		static Delegate GetStartAdvertisingHandler ()
		{
			if (cb_startAdvertising == null)
				cb_startAdvertising = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartAdvertising);
			return cb_startAdvertising;
		}

		/// <summary>
		/// Java-side startAdvertising() on a subclass's Java object runs the managed parameterless
		/// StartAdvertising here.
		/// </summary>
		static void n_StartAdvertising (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartAdvertising ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for startAdvertising with descriptor ()V, the overload without arguments, so no
		/// JValue array is built.
		/// </summary>
		static IntPtr id_startAdvertising;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='startAdvertising' and count(parameter)=0]"
		[Register ("startAdvertising", "()V", "GetStartAdvertisingHandler")]
		public virtual unsafe void StartAdvertising ()
		{
			if (id_startAdvertising == IntPtr.Zero)
				id_startAdvertising = JNIEnv.GetMethodID (class_ref, "startAdvertising", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startAdvertising);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startAdvertising", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for startAdvertising(Beacon).
		/// </summary>
		static Delegate cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetStartAdvertising_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartAdvertising_Lorg_altbeacon_beacon_Beacon_);
			return cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Forwards a Java startAdvertising(Beacon) call to the one-argument managed overload.
		/// </summary>
		static void n_StartAdvertising_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.StartAdvertising (beacon);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the one-argument overload; the descriptor (Lorg/altbeacon/beacon/Beacon;)V picks
		/// it over the other two startAdvertising methods.
		/// </summary>
		static IntPtr id_startAdvertising_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='startAdvertising' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("startAdvertising", "(Lorg/altbeacon/beacon/Beacon;)V", "GetStartAdvertising_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void StartAdvertising (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_startAdvertising_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_startAdvertising_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "startAdvertising", "(Lorg/altbeacon/beacon/Beacon;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (beacon);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startAdvertising_Lorg_altbeacon_beacon_Beacon_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startAdvertising", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
			} finally {
				GC.KeepAlive (beacon);
			}
		}

		/// <summary>
		/// Delegate cache for startAdvertising(Beacon, AdvertiseCallback), the only overload with
		/// two object arguments.
		/// </summary>
		static Delegate cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_;
#pragma warning disable 0169
		static Delegate GetStartAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_Handler ()
		{
			if (cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ == null)
				cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_);
			return cb_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_;
		}

		/// <summary>
		/// Receives three JNI references (this, beacon, callback) and wraps each before calling the
		/// two-argument managed overload.
		/// </summary>
		static void n_StartAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon, IntPtr native__callback)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			// The callback is wrapped as the Android AdvertiseCallback binding type, matching the
			// Landroid/bluetooth/le/AdvertiseCallback; part of the descriptor.
			global::Android.Bluetooth.LE.AdvertiseCallback _callback = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.LE.AdvertiseCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartAdvertising (beacon, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the two-argument overload; the descriptor lists Beacon then AdvertiseCallback,
		/// and the JValue slots below must follow that order.
		/// </summary>
		static IntPtr id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='startAdvertising' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Beacon'] and parameter[2][@type='android.bluetooth.le.AdvertiseCallback']]"
		[Register ("startAdvertising", "(Lorg/altbeacon/beacon/Beacon;Landroid/bluetooth/le/AdvertiseCallback;)V", "GetStartAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_Handler")]
		public virtual unsafe void StartAdvertising (global::AltBeaconOrg.BoundBeacon.Beacon beacon, global::Android.Bluetooth.LE.AdvertiseCallback callback)
		{
			if (id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ == IntPtr.Zero)
				id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ = JNIEnv.GetMethodID (class_ref, "startAdvertising", "(Lorg/altbeacon/beacon/Beacon;Landroid/bluetooth/le/AdvertiseCallback;)V");
			try {
				// Slot 0 is the beacon and slot 1 the callback; swapping them would pass objects
				// of the wrong Java types to the method.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (beacon);
				__args [1] = new JValue (callback);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startAdvertising", "(Lorg/altbeacon/beacon/Beacon;Landroid/bluetooth/le/AdvertiseCallback;)V"), __args);
			} finally {
				// Both argument wrappers are kept reachable until the Java call returns, whether
				// it completes or throws.
				GC.KeepAlive (beacon);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of stopAdvertising.
		/// </summary>
		static Delegate cb_stopAdvertising;
#pragma warning disable 0169
		static Delegate GetStopAdvertisingHandler ()
		{
			if (cb_stopAdvertising == null)
				cb_stopAdvertising = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopAdvertising);
			return cb_stopAdvertising;
		}

		static void n_StopAdvertising (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconTransmitter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconTransmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAdvertising ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for stopAdvertising, descriptor ()V.
		/// </summary>
		static IntPtr id_stopAdvertising;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='stopAdvertising' and count(parameter)=0]"
		[Register ("stopAdvertising", "()V", "GetStopAdvertisingHandler")]
		public virtual unsafe void StopAdvertising ()
		{
			// Lookup happens on the first call only; it resolves against class_ref regardless of
			// the runtime type.
			if (id_stopAdvertising == IntPtr.Zero)
				id_stopAdvertising = JNIEnv.GetMethodID (class_ref, "stopAdvertising", "()V");
			try {

				// Same split as the other instance members: virtual dispatch for an exact
				// BeaconTransmitter, non-virtual base call when a managed subclass is the runtime
				// type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopAdvertising);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopAdvertising", "()V"));
			} finally {
			}
		}
	}
}

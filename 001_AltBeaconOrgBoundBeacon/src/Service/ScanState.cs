/*
 * Lets C# code use a Java scan-state object from the beacon library's service package through JNI.
 * Each member looks up, on first use, the Java class, field or method ID it needs and keeps it in
 * a static field that all instances share. It then forwards the call to the Java object behind
 * Handle, packing arguments into JValue slots and wrapping returned references as managed objects.
 * The n_ methods and their delegate factories carry calls the other way, so Java calls reach
 * overrides in managed subclasses. Restore asks the Java class for an instance built from a
 * Context, and Save and ApplyChanges act on an existing instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service {
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw=true means no Java wrapper class
	/// is built for it, because the Java class already exists. Java serialization comes from the
	/// Java side, through the marker interface in the base list.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/ScanState", DoNotGenerateAcw=true)]
	public class ScanState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Holds the Java class reference once it has been resolved. It stays IntPtr.Zero until
		/// class_ref is first read. `new` hides the base class member of the same name, so each
		/// bound type keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup in this class reads this property first. That order ensures the class is
		/// resolved before any field or method ID is requested from it.
		/// </summary>
		static internal new IntPtr class_ref {
			get {
				// FindClass receives the cache by ref. It fills java_class_handle on the first
				// call and, on later calls, returns the cached value without searching again.
				return global::Android.Runtime.JNIEnv.FindClass ("org/altbeacon/beacon/service/ScanState", ref java_class_handle);
			}
		}

		/// <summary>
		/// Caches the JNI field ID of the Java static int. Both the getter and the setter below
		/// fill it lazily, so whichever runs first does the lookup.
		/// </summary>
		static IntPtr MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId;

		/// <summary>
		/// Reads and writes a static field on the Java class, not on any instance. A value set here
		/// is seen by every user of that class in the process, including Java code.
		/// </summary>
		[global::Android.Runtime.Register ("MIN_SCAN_JOB_INTERVAL_MILLIS")]
		public static int MinScanJobIntervalMillis {
			get {
				// "I" is the JNI type signature for a Java int. The lookup runs only while the
				// cached ID is still zero.
				if (MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId == IntPtr.Zero)
					MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "MIN_SCAN_JOB_INTERVAL_MILLIS", "I");
				// Each read goes to the Java field, so the returned value reflects any change made
				// from Java since the last read.
				return global::Android.Runtime.JNIEnv.GetStaticIntField (class_ref, MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId);
			}
			// Both accessors share the same cached field ID, so a set done before any get still
			// performs the lookup only once.
			set {
				if (MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId == IntPtr.Zero)
					MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "MIN_SCAN_JOB_INTERVAL_MILLIS", "I");
				// Writes the int straight into the Java static field. No managed copy is kept, so
				// the next get reads this value back from Java.
				global::Android.Runtime.JNIEnv.SetStaticField (class_ref, MIN_SCAN_JOB_INTERVAL_MILLIS_jfieldId, value);
			}
		}

		/// <summary>
		/// Paired with ThresholdType. When the runtime type of this object is a managed subclass,
		/// the accessors use this class reference for nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Accessors compare GetType() with this type. A match means the object is exactly
		/// ScanState, and a normal virtual JNI call is used. Any other type is a managed subclass,
		/// and the accessors call ScanState's Java implementation directly.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ScanState); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. `transfer` tells it whether to
		/// take ownership of the incoming reference, delete it, or leave it alone.
		/// </summary>
		protected ScanState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the method ID of the Java constructor that takes a Context. This cache is used
		/// only when the object being built is exactly ScanState.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/constructor[@name='ScanState' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ScanState (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already bound this object to a Java
			// instance, for example when the Java side created it first. Creating a second Java
			// object here would leave two Java peers for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			// One JValue slot on the stack holds the single constructor argument. It is released
			// when the constructor returns.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (context);
			// For a managed subclass, the Java peer must be an instance of that subclass's own
			// Java wrapper class rather than of ScanState. For that reason the class is resolved
			// from GetType() and not from class_ref.
			if (GetType () != typeof (ScanState)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Construction takes two steps: StartCreateInstance allocates the object, and
				// FinishCreateInstance runs the Java constructor once the handle has been set. The
				// split lets the managed peer be registered before Java code inside the
				// constructor can call back into it.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// The method ID is looked up once and then reused for every later `new
			// ScanState(context)`.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs with the Context argument at this point. Java-side
			// initialisation therefore happens here, after SetHandle has stored the new reference.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			// Keeps the managed Context reachable until the JNI call above has finished, so its
			// Java reference cannot be released while Java is still reading it.
			global::System.GC.KeepAlive (context);
		}

		/// <summary>
		/// Holds the delegate that Java calls for getBackgroundBetweenScanPeriod on a managed
		/// subclass. Keeping it in a static field keeps it rooted, so the native pointer made from
		/// it stays valid.
		/// </summary>
		static Delegate cb_getBackgroundBetweenScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. The runtime calls it by that name when it
		/// registers native methods for a subclass, which is why warning 0169 is silenced around
		/// it. The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
		{
			if (cb_getBackgroundBetweenScanPeriod == null)
				cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundBetweenScanPeriod);
			return cb_getBackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Entry point when Java calls the getter. The incoming reference belongs to the JNI
		/// caller's frame, so DoNotTransfer leaves it alone.
		/// </summary>
		static IntPtr n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override runs. The result goes back
			// as a new local reference that Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundBetweenScanPeriod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter callback. It serves the same rooting purpose as
		/// cb_getBackgroundBetweenScanPeriod.
		/// </summary>
		static Delegate cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the setter's Register attribute. It wraps
		/// n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_ as an Action taking the environment,
		/// the object and the argument.
		/// </summary>
		static Delegate GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ == null)
				cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_);
			return cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
		}

		/// <summary>
		/// Java-to-managed path for the setter. Both the target object and the boxed Long are
		/// wrapped without taking ownership of their references.
		/// </summary>
		static void n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundBetweenScanPeriod)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value arrives as a boxed java.lang.Long, not a primitive long. That matches the
			// "Ljava/lang/Long;" signature used throughout this property.
			global::Java.Lang.Long backgroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_backgroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override of the setter run.
			__this.BackgroundBetweenScanPeriod = backgroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate caches for the getter and setter method IDs, both resolved against class_ref on
		/// first use.
		/// </summary>
		static IntPtr id_getBackgroundBetweenScanPeriod;
		static IntPtr id_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
		/// <summary>
		/// Exposes the Java getter and setter pair as one C# property of boxed type Java.Lang.Long.
		/// Reading it returns whatever the Java object holds at that moment.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long BackgroundBetweenScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundBetweenScanPeriod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBackgroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundBetweenScanPeriodHandler")]
			get {
				// "()Ljava/lang/Long;" describes a method with no arguments that returns a
				// java.lang.Long.
				if (id_getBackgroundBetweenScanPeriod == IntPtr.Zero)
					id_getBackgroundBetweenScanPeriod = JNIEnv.GetMethodID (class_ref, "getBackgroundBetweenScanPeriod", "()Ljava/lang/Long;");
				// If the object is exactly ScanState, a virtual JNI call is used. Otherwise a
				// nonvirtual call on ThresholdClass is used; the managed override has already run
				// at this point, so a virtual call would route back into it without end. In that
				// branch the method ID is looked up on every call, not cached. In both branches
				// TransferLocalRef lets the wrapper own and free the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getBackgroundBetweenScanPeriod), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundBetweenScanPeriod", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setBackgroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("setBackgroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
			set {
				// The setter ID is cached separately from the getter ID because the name and
				// signature differ.
				if (id_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ == IntPtr.Zero)
					id_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setBackgroundBetweenScanPeriod", "(Ljava/lang/Long;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// JValue wraps the managed Long's Java reference, so Java receives the same boxed
				// object rather than a raw number.
				__args [0] = new JValue (value);
				// The same exact-type check as the getter. A managed subclass's base call reaches
				// the Java setter through the nonvirtual branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundBetweenScanPeriod_Ljava_lang_Long_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundBetweenScanPeriod", "(Ljava/lang/Long;)V"), __args);
				// Keeps the boxed value alive until after the JNI call, so its Java reference
				// stays valid throughout the call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getBackgroundMode on managed subclasses. The static
		/// field keeps the delegate from being collected.
		/// </summary>
		static Delegate cb_getBackgroundMode;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this factory by the name in the getter's Register attribute. It
		/// creates the delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetBackgroundModeHandler ()
		{
			if (cb_getBackgroundMode == null)
				cb_getBackgroundMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundMode);
			return cb_getBackgroundMode;
		}

		/// <summary>
		/// The Java caller owns the `this` reference. The result is handed back as a fresh local
		/// reference.
		/// </summary>
		static IntPtr n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Boolean from the managed property is passed back through ToLocalJniHandle as
			// a Java reference.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback that lets Java's setBackgroundMode reach a managed override.
		/// </summary>
		static Delegate cb_setBackgroundMode_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute. It follows the same lazy, create-once pattern
		/// as the other handler factories.
		/// </summary>
		static Delegate GetSetBackgroundMode_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setBackgroundMode_Ljava_lang_Boolean_ == null)
				cb_setBackgroundMode_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackgroundMode_Ljava_lang_Boolean_);
			return cb_setBackgroundMode_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Wraps both incoming references without taking ownership, then assigns through the
		/// virtual property.
		/// </summary>
		static void n_SetBackgroundMode_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundMode)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The flag arrives as a boxed java.lang.Boolean rather than a primitive, which allows
			// a Java null to reach the property.
			global::Java.Lang.Boolean backgroundMode = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_backgroundMode, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundMode = backgroundMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for the Boolean getter and setter, filled on first use.
		/// </summary>
		static IntPtr id_getBackgroundMode;
		static IntPtr id_setBackgroundMode_Ljava_lang_Boolean_;
		/// <summary>
		/// Reads and writes the Java object's mode flag as a boxed Java.Lang.Boolean. Callers must
		/// unwrap it themselves to get a C# bool.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean BackgroundMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBackgroundMode", "()Ljava/lang/Boolean;", "GetGetBackgroundModeHandler")]
			get {
				// "()Ljava/lang/Boolean;" selects the Java method with no parameters that returns
				// a boxed Boolean.
				if (id_getBackgroundMode == IntPtr.Zero)
					id_getBackgroundMode = JNIEnv.GetMethodID (class_ref, "getBackgroundMode", "()Ljava/lang/Boolean;");
				// The exact-type check chooses between virtual dispatch and a direct call to
				// ScanState's own Java method. The direct call is made for managed subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod (Handle, id_getBackgroundMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundMode", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setBackgroundMode' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[global::Android.Runtime.Register ("setBackgroundMode", "(Ljava/lang/Boolean;)V", "GetSetBackgroundMode_Ljava_lang_Boolean_Handler")]
			set {
				// The method ID is looked up with the Boolean-argument signature, so it only
				// matches the Java overload that takes java.lang.Boolean.
				if (id_setBackgroundMode_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setBackgroundMode_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setBackgroundMode", "(Ljava/lang/Boolean;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Passes the boxed Boolean's Java reference as the only argument.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundMode_Ljava_lang_Boolean_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundMode", "(Ljava/lang/Boolean;)V"), __args);
				// Holds the managed Boolean until the JNI call returns.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the getBackgroundScanPeriod callback. It follows the same pattern as
		/// the other period properties.
		/// </summary>
		static Delegate cb_getBackgroundScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the getter's Register attribute when a managed subclass is
		/// registered with Java.
		/// </summary>
		static Delegate GetGetBackgroundScanPeriodHandler ()
		{
			if (cb_getBackgroundScanPeriod == null)
				cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundScanPeriod);
			return cb_getBackgroundScanPeriod;
		}

		/// <summary>
		/// Called from Java. It wraps `this` without ownership and returns the managed property's
		/// value as a new local reference.
		/// </summary>
		static IntPtr n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BackgroundScanPeriod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback delegate so it stays rooted for as long as Java may call it.
		/// </summary>
		static Delegate cb_setBackgroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call only; every later call returns the same instance.
		/// </summary>
		static Delegate GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setBackgroundScanPeriod_Ljava_lang_Long_ == null)
				cb_setBackgroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBackgroundScanPeriod_Ljava_lang_Long_);
			return cb_setBackgroundScanPeriod_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts the incoming Long reference into its managed wrapper and passes it to the
		/// virtual setter.
		/// </summary>
		static void n_SetBackgroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundScanPeriod)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long backgroundScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_backgroundScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundScanPeriod = backgroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter ID caches for the Long-typed property. Both are resolved against
		/// class_ref.
		/// </summary>
		static IntPtr id_getBackgroundScanPeriod;
		static IntPtr id_setBackgroundScanPeriod_Ljava_lang_Long_;
		/// <summary>
		/// Another boxed Long value on the Java object. Each access makes a JNI call, with no
		/// managed copy kept between calls.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long BackgroundScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBackgroundScanPeriod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBackgroundScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundScanPeriodHandler")]
			get {
				// Resolved once. Later reads skip the lookup while the object is exactly
				// ScanState.
				if (id_getBackgroundScanPeriod == IntPtr.Zero)
					id_getBackgroundScanPeriod = JNIEnv.GetMethodID (class_ref, "getBackgroundScanPeriod", "()Ljava/lang/Long;");
				// Subclass instances take the nonvirtual branch. That branch resolves the method
				// ID on ThresholdClass on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getBackgroundScanPeriod), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundScanPeriod", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setBackgroundScanPeriod' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("setBackgroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler")]
			set {
				// The setter signature takes a java.lang.Long and returns void.
				if (id_setBackgroundScanPeriod_Ljava_lang_Long_ == IntPtr.Zero)
					id_setBackgroundScanPeriod_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setBackgroundScanPeriod", "(Ljava/lang/Long;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// One argument slot holds the Long's Java reference.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundScanPeriod_Ljava_lang_Long_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundScanPeriod", "(Ljava/lang/Long;)V"), __args);
				// Keeps `value` reachable across the call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the callback that lets Java read the parser set from a managed
		/// override.
		/// </summary>
		static Delegate cb_getBeaconParsers;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this factory by name when it builds native registrations for a
		/// subclass.
		/// </summary>
		static Delegate GetGetBeaconParsersHandler ()
		{
			if (cb_getBeaconParsers == null)
				cb_getBeaconParsers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBeaconParsers);
			return cb_getBeaconParsers;
		}

		/// <summary>
		/// Called from Java; it reads the managed property and turns the collection into a Java
		/// Set.
		/// </summary>
		static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet.ToLocalJniHandle turns the managed ICollection into a Java Set reference
			// that Java owns after the call.
			return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate that lets Java's setBeaconParsers reach a managed override.
		/// </summary>
		static Delegate cb_setBeaconParsers_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetSetBeaconParsers_Ljava_util_Set_Handler ()
		{
			if (cb_setBeaconParsers_Ljava_util_Set_ == null)
				cb_setBeaconParsers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBeaconParsers_Ljava_util_Set_);
			return cb_setBeaconParsers_Ljava_util_Set_;
		}

		/// <summary>
		/// Java-to-managed path for the parser set setter.
		/// </summary>
		static void n_SetBeaconParsers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming java.util.Set as an ICollection of BeaconParser
			// without taking ownership, since the reference belongs to the caller.
			global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.BeaconParser> beaconParsers = global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer);
			__this.BeaconParsers = beaconParsers;
		}
#pragma warning restore 0169

		static IntPtr id_getBeaconParsers;
		static IntPtr id_setBeaconParsers_Ljava_util_Set_;
		/// <summary>
		/// Exposes the Java Set of parsers as an ICollection. Each get makes a new wrapper over the
		/// Set that the Java getter returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.BeaconParser> BeaconParsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getBeaconParsers' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBeaconParsers", "()Ljava/util/Set;", "GetGetBeaconParsersHandler")]
			get {
				// "()Ljava/util/Set;" matches the Java getter by its erased return type, so the
				// element type is not part of the lookup.
				if (id_getBeaconParsers == IntPtr.Zero)
					id_getBeaconParsers = JNIEnv.GetMethodID (class_ref, "getBeaconParsers", "()Ljava/util/Set;");
				// The returned local reference is owned by the JavaSet wrapper (TransferLocalRef),
				// which releases it when the wrapper is disposed.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBeaconParsers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBeaconParsers", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setBeaconParsers' and count(parameter)=1 and parameter[1][@type='java.util.Set']]"
			[global::Android.Runtime.Register ("setBeaconParsers", "(Ljava/util/Set;)V", "GetSetBeaconParsers_Ljava_util_Set_Handler")]
			set {
				// The setter ID is resolved with the raw java.util.Set parameter type.
				if (id_setBeaconParsers_Ljava_util_Set_ == IntPtr.Zero)
					id_setBeaconParsers_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "setBeaconParsers", "(Ljava/util/Set;)V");
				// Converting to a Java Set yields a local reference that this method owns. Unlike
				// the boxed-value setters, it therefore needs explicit cleanup.
				IntPtr native_value = global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.BeaconParser>.ToLocalJniHandle (value);
				// The try/finally ensures the local reference is deleted even if the JNI call
				// throws.
				try {
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBeaconParsers_Ljava_util_Set_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeaconParsers", "(Ljava/util/Set;)V"), __args);
				} finally {
					// Deletes the temporary Set reference. Without this, each assignment would
					// leak a JNI local reference until the thread returns to Java.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getExtraBeaconDataTracker on managed subclasses.
		/// </summary>
		static Delegate cb_getExtraBeaconDataTracker;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback delegate. The name matches the third argument of the getter's
		/// Register attribute.
		/// </summary>
		static Delegate GetGetExtraBeaconDataTrackerHandler ()
		{
			if (cb_getExtraBeaconDataTracker == null)
				cb_getExtraBeaconDataTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtraBeaconDataTracker);
			return cb_getExtraBeaconDataTracker;
		}

		/// <summary>
		/// Returns the managed property's tracker object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetExtraBeaconDataTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExtraBeaconDataTracker);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback delegate for the tracker property.
		/// </summary>
		static Delegate cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
#pragma warning disable 0169
		/// <summary>
		/// Factory named in the setter's Register attribute. It creates the delegate once.
		/// </summary>
		static Delegate GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler ()
		{
			if (cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ == null)
				cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_);
			return cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
		}

		/// <summary>
		/// Wraps `this` and the incoming tracker reference without ownership before assigning.
		/// </summary>
		static void n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataBeaconTracker)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets or creates the managed peer of the Java tracker object passed in.
			global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker extraDataBeaconTracker = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker> (native_extraDataBeaconTracker, JniHandleOwnership.DoNotTransfer);
			__this.ExtraBeaconDataTracker = extraDataBeaconTracker;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter ID caches for the tracker property.
		/// </summary>
		static IntPtr id_getExtraBeaconDataTracker;
		static IntPtr id_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
		/// <summary>
		/// Gets and sets the Java object's tracker by reference. The managed value returned wraps
		/// the same Java object that the Java getter returns.
		/// </summary>
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker ExtraBeaconDataTracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getExtraBeaconDataTracker' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getExtraBeaconDataTracker", "()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;", "GetGetExtraBeaconDataTrackerHandler")]
			get {
				// The return type in the signature is the tracker's fully qualified Java class.
				if (id_getExtraBeaconDataTracker == IntPtr.Zero)
					id_getExtraBeaconDataTracker = JNIEnv.GetMethodID (class_ref, "getExtraBeaconDataTracker", "()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;");
				// For an exact ScanState the call is virtual; for a subclass it is a nonvirtual
				// call on ThresholdClass. In both cases the returned local reference is handed to
				// GetObject.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker> (JNIEnv.CallObjectMethod (Handle, id_getExtraBeaconDataTracker), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtraBeaconDataTracker", "()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setExtraBeaconDataTracker' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.ExtraDataBeaconTracker']]"
			[global::Android.Runtime.Register ("setExtraBeaconDataTracker", "(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V", "GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler")]
			set {
				// The setter ID lookup uses the tracker class as its only parameter type.
				if (id_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ == IntPtr.Zero)
					id_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ = JNIEnv.GetMethodID (class_ref, "setExtraBeaconDataTracker", "(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// JValue carries the tracker's Java reference as the only argument.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtraBeaconDataTracker", "(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V"), __args);
				// Keeps the managed tracker alive until Java has received the reference.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the getForegroundBetweenScanPeriod callback.
		/// </summary>
		static Delegate cb_getForegroundBetweenScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback on the first request and returns the same delegate afterwards.
		/// </summary>
		static Delegate GetGetForegroundBetweenScanPeriodHandler ()
		{
			if (cb_getForegroundBetweenScanPeriod == null)
				cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForegroundBetweenScanPeriod);
			return cb_getForegroundBetweenScanPeriod;
		}

		/// <summary>
		/// Java-to-managed read. The result is converted to a local reference that Java owns.
		/// </summary>
		static IntPtr n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ForegroundBetweenScanPeriod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback delegate.
		/// </summary>
		static Delegate cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the setter's Register attribute.
		/// </summary>
		static Delegate GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ == null)
				cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_);
			return cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
		}

		/// <summary>
		/// Unwraps the boxed Long argument and passes it to the virtual setter.
		/// </summary>
		static void n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundBetweenScanPeriod)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long foregroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_foregroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundBetweenScanPeriod = foregroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for this Long-typed property.
		/// </summary>
		static IntPtr id_getForegroundBetweenScanPeriod;
		static IntPtr id_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
		/// <summary>
		/// Boxed Long held on the Java object. Every get and set is a JNI round trip.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ForegroundBetweenScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getForegroundBetweenScanPeriod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getForegroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundBetweenScanPeriodHandler")]
			get {
				// The ID is resolved against class_ref the first time it is needed.
				if (id_getForegroundBetweenScanPeriod == IntPtr.Zero)
					id_getForegroundBetweenScanPeriod = JNIEnv.GetMethodID (class_ref, "getForegroundBetweenScanPeriod", "()Ljava/lang/Long;");
				// Chooses virtual or nonvirtual dispatch by comparing the runtime type with
				// ThresholdType.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getForegroundBetweenScanPeriod), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundBetweenScanPeriod", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setForegroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("setForegroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
			set {
				// Setter ID lookup with a java.lang.Long parameter.
				if (id_setForegroundBetweenScanPeriod_Ljava_lang_Long_ == IntPtr.Zero)
					id_setForegroundBetweenScanPeriod_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setForegroundBetweenScanPeriod", "(Ljava/lang/Long;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Passes the boxed Long's Java reference.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setForegroundBetweenScanPeriod_Ljava_lang_Long_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundBetweenScanPeriod", "(Ljava/lang/Long;)V"), __args);
				// Keeps `value` alive through the JNI call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the getForegroundScanPeriod callback.
		/// </summary>
		static Delegate cb_getForegroundScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once, on first use.
		/// </summary>
		static Delegate GetGetForegroundScanPeriodHandler ()
		{
			if (cb_getForegroundScanPeriod == null)
				cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForegroundScanPeriod);
			return cb_getForegroundScanPeriod;
		}

		/// <summary>
		/// Java-to-managed getter; it returns a fresh local reference to Java.
		/// </summary>
		static IntPtr n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ForegroundScanPeriod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback delegate.
		/// </summary>
		static Delegate cb_setForegroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		/// <summary>
		/// Factory referenced from the setter's Register attribute.
		/// </summary>
		static Delegate GetSetForegroundScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setForegroundScanPeriod_Ljava_lang_Long_ == null)
				cb_setForegroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetForegroundScanPeriod_Ljava_lang_Long_);
			return cb_setForegroundScanPeriod_Ljava_lang_Long_;
		}

		/// <summary>
		/// Wraps the incoming Long without ownership and assigns it through the virtual property.
		/// </summary>
		static void n_SetForegroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundScanPeriod)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long foregroundScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_foregroundScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundScanPeriod = foregroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter ID caches.
		/// </summary>
		static IntPtr id_getForegroundScanPeriod;
		static IntPtr id_setForegroundScanPeriod_Ljava_lang_Long_;
		/// <summary>
		/// The last of the boxed Long scan values on the Java object.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ForegroundScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getForegroundScanPeriod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getForegroundScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundScanPeriodHandler")]
			get {
				// Resolved once against class_ref.
				if (id_getForegroundScanPeriod == IntPtr.Zero)
					id_getForegroundScanPeriod = JNIEnv.GetMethodID (class_ref, "getForegroundScanPeriod", "()Ljava/lang/Long;");
				// An exact ScanState uses a virtual call; a subclass uses ThresholdClass
				// nonvirtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getForegroundScanPeriod), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundScanPeriod", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setForegroundScanPeriod' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[global::Android.Runtime.Register ("setForegroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundScanPeriod_Ljava_lang_Long_Handler")]
			set {
				// Setter lookup with a java.lang.Long parameter.
				if (id_setForegroundScanPeriod_Ljava_lang_Long_ == IntPtr.Zero)
					id_setForegroundScanPeriod_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setForegroundScanPeriod", "(Ljava/lang/Long;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// One argument slot holds the Long's Java reference.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setForegroundScanPeriod_Ljava_lang_Long_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundScanPeriod", "(Ljava/lang/Long;)V"), __args);
				// Keeps the managed Long alive until the call completes.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the getLastScanStartTimeMillis callback. It is typed to return a C#
		/// long directly, since the Java method returns a primitive.
		/// </summary>
		static Delegate cb_getLastScanStartTimeMillis;
#pragma warning disable 0169
		/// <summary>
		/// Unlike the object-valued callbacks, this delegate returns a long and not an IntPtr.
		/// </summary>
		static Delegate GetGetLastScanStartTimeMillisHandler ()
		{
			if (cb_getLastScanStartTimeMillis == null)
				cb_getLastScanStartTimeMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastScanStartTimeMillis);
			return cb_getLastScanStartTimeMillis;
		}

		/// <summary>
		/// The primitive passes straight through: there is no reference to create or release on the
		/// way back to Java.
		/// </summary>
		static long n_GetLastScanStartTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastScanStartTimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback, whose third parameter is a primitive long rather than a
		/// reference.
		/// </summary>
		static Delegate cb_setLastScanStartTimeMillis_J;
#pragma warning disable 0169
		/// <summary>
		/// "J" in the name and signature is JNI's code for a Java long.
		/// </summary>
		static Delegate GetSetLastScanStartTimeMillis_JHandler ()
		{
			if (cb_setLastScanStartTimeMillis_J == null)
				cb_setLastScanStartTimeMillis_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetLastScanStartTimeMillis_J);
			return cb_setLastScanStartTimeMillis_J;
		}

		/// <summary>
		/// `time` arrives as a plain 64-bit value, so no wrapping is needed before assigning.
		/// </summary>
		static void n_SetLastScanStartTimeMillis_J (IntPtr jnienv, IntPtr native__this, long time)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LastScanStartTimeMillis = time;
		}
#pragma warning restore 0169

		static IntPtr id_getLastScanStartTimeMillis;
		static IntPtr id_setLastScanStartTimeMillis_J;
		/// <summary>
		/// A primitive long, unlike the boxed period properties, so it can never be null.
		/// </summary>
		public virtual unsafe long LastScanStartTimeMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getLastScanStartTimeMillis' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLastScanStartTimeMillis", "()J", "GetGetLastScanStartTimeMillisHandler")]
			get {
				if (id_getLastScanStartTimeMillis == IntPtr.Zero)
					id_getLastScanStartTimeMillis = JNIEnv.GetMethodID (class_ref, "getLastScanStartTimeMillis", "()J");
				// CallLongMethod returns the value directly, with no local reference to manage.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getLastScanStartTimeMillis);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastScanStartTimeMillis", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setLastScanStartTimeMillis' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setLastScanStartTimeMillis", "(J)V", "GetSetLastScanStartTimeMillis_JHandler")]
			set {
				if (id_setLastScanStartTimeMillis_J == IntPtr.Zero)
					id_setLastScanStartTimeMillis_J = JNIEnv.GetMethodID (class_ref, "setLastScanStartTimeMillis", "(J)V");
				// The long is stored in the JValue by value.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new JValue (value);
				// No GC.KeepAlive follows this call, because the argument is a primitive and not a
				// managed peer.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLastScanStartTimeMillis_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLastScanStartTimeMillis", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the getMonitoringStatus callback.
		/// </summary>
		static Delegate cb_getMonitoringStatus;
#pragma warning disable 0169
		/// <summary>
		/// Created once, on first use, from n_GetMonitoringStatus.
		/// </summary>
		static Delegate GetGetMonitoringStatusHandler ()
		{
			if (cb_getMonitoringStatus == null)
				cb_getMonitoringStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringStatus);
			return cb_getMonitoringStatus;
		}

		/// <summary>
		/// Returns the managed property's status object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetMonitoringStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MonitoringStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback for the status property.
		/// </summary>
		static Delegate cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute.
		/// </summary>
		static Delegate GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler ()
		{
			if (cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ == null)
				cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_);
			return cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
		}

		/// <summary>
		/// Wraps the incoming status object as its managed peer and assigns it through the virtual
		/// property.
		/// </summary>
		static void n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_monitoringStatus)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus monitoringStatus = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (native_monitoringStatus, JniHandleOwnership.DoNotTransfer);
			__this.MonitoringStatus = monitoringStatus;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for the status getter and setter.
		/// </summary>
		static IntPtr id_getMonitoringStatus;
		static IntPtr id_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
		/// <summary>
		/// Gets and sets the status object by reference on the Java instance.
		/// </summary>
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus MonitoringStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getMonitoringStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMonitoringStatus", "()Lorg/altbeacon/beacon/service/MonitoringStatus;", "GetGetMonitoringStatusHandler")]
			get {
				// The return type in the signature is the status class's fully qualified Java
				// name.
				if (id_getMonitoringStatus == IntPtr.Zero)
					id_getMonitoringStatus = JNIEnv.GetMethodID (class_ref, "getMonitoringStatus", "()Lorg/altbeacon/beacon/service/MonitoringStatus;");
				// Subclass instances call ScanState's Java implementation directly through
				// ThresholdClass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (JNIEnv.CallObjectMethod (Handle, id_getMonitoringStatus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonitoringStatus", "()Lorg/altbeacon/beacon/service/MonitoringStatus;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setMonitoringStatus' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.MonitoringStatus']]"
			[global::Android.Runtime.Register ("setMonitoringStatus", "(Lorg/altbeacon/beacon/service/MonitoringStatus;)V", "GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler")]
			set {
				// Setter lookup with the status class as its only parameter.
				if (id_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ == IntPtr.Zero)
					id_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ = JNIEnv.GetMethodID (class_ref, "setMonitoringStatus", "(Lorg/altbeacon/beacon/service/MonitoringStatus;)V");
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Passes the status object's Java reference.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMonitoringStatus", "(Lorg/altbeacon/beacon/service/MonitoringStatus;)V"), __args);
				// Keeps the managed status object reachable across the call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the callback that returns the region map to Java.
		/// </summary>
		static Delegate cb_getRangedRegionState;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate lazily from n_GetRangedRegionState.
		/// </summary>
		static Delegate GetGetRangedRegionStateHandler ()
		{
			if (cb_getRangedRegionState == null)
				cb_getRangedRegionState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangedRegionState);
			return cb_getRangedRegionState;
		}

		/// <summary>
		/// Java-to-managed read of the region map.
		/// </summary>
		static IntPtr n_GetRangedRegionState (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IDictionary into a Java Map reference that Java owns after the
			// call.
			return global::Android.Runtime.JavaDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState>.ToLocalJniHandle (__this.RangedRegionState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the setter callback for the region map.
		/// </summary>
		static Delegate cb_setRangedRegionState_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Factory named in the setter's Register attribute.
		/// </summary>
		static Delegate GetSetRangedRegionState_Ljava_util_Map_Handler ()
		{
			if (cb_setRangedRegionState_Ljava_util_Map_ == null)
				cb_setRangedRegionState_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRangedRegionState_Ljava_util_Map_);
			return cb_setRangedRegionState_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for the region map setter.
		/// </summary>
		static void n_SetRangedRegionState_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rangedRegionState)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.util.Map as an IDictionary of Region to RangeState without
			// taking ownership.
			global::System.Collections.Generic.IDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState> rangedRegionState = global::Android.Runtime.JavaDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState>.FromJniHandle (native_rangedRegionState, JniHandleOwnership.DoNotTransfer);
			__this.RangedRegionState = rangedRegionState;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter ID caches for the map property.
		/// </summary>
		static IntPtr id_getRangedRegionState;
		static IntPtr id_setRangedRegionState_Ljava_util_Map_;
		/// <summary>
		/// Exposes the Java Map from Region to RangeState as an IDictionary. The dictionary
		/// returned by a get wraps the Map that the Java getter returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState> RangedRegionState {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getRangedRegionState' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRangedRegionState", "()Ljava/util/Map;", "GetGetRangedRegionStateHandler")]
			get {
				// The lookup uses the erased java.util.Map type, so the key and value types play
				// no part in matching.
				if (id_getRangedRegionState == IntPtr.Zero)
					id_getRangedRegionState = JNIEnv.GetMethodID (class_ref, "getRangedRegionState", "()Ljava/util/Map;");
				// The JavaDictionary wrapper takes ownership of the returned local reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getRangedRegionState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRangedRegionState", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='setRangedRegionState' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("setRangedRegionState", "(Ljava/util/Map;)V", "GetSetRangedRegionState_Ljava_util_Map_Handler")]
			set {
				// The setter ID is resolved with a raw java.util.Map parameter.
				if (id_setRangedRegionState_Ljava_util_Map_ == IntPtr.Zero)
					id_setRangedRegionState_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setRangedRegionState", "(Ljava/util/Map;)V");
				// The conversion yields a local Map reference that this setter owns and has to
				// delete.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<global::AltBeaconOrg.BoundBeacon.Region, global::AltBeaconOrg.BoundBeacon.Service.RangeState>.ToLocalJniHandle (value);
				// The try/finally releases that reference whether or not the Java call throws.
				try {
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRangedRegionState_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRangedRegionState", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Deleting the temporary Map reference keeps repeated assignments from piling
					// up JNI local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning getScanJobIntervalMillis callback.
		/// </summary>
		static Delegate cb_getScanJobIntervalMillis;
#pragma warning disable 0169
		/// <summary>
		/// The callback returns a C# int, matching the Java primitive int.
		/// </summary>
		static Delegate GetGetScanJobIntervalMillisHandler ()
		{
			if (cb_getScanJobIntervalMillis == null)
				cb_getScanJobIntervalMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScanJobIntervalMillis);
			return cb_getScanJobIntervalMillis;
		}

		/// <summary>
		/// Returns the managed property's int directly to Java; there is no reference to manage.
		/// </summary>
		static int n_GetScanJobIntervalMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScanJobIntervalMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Only a getter ID: this property has no setter.
		/// </summary>
		static IntPtr id_getScanJobIntervalMillis;
		/// <summary>
		/// Read-only int value computed or held on the Java side. Each read makes a JNI call.
		/// </summary>
		public virtual unsafe int ScanJobIntervalMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getScanJobIntervalMillis' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScanJobIntervalMillis", "()I", "GetGetScanJobIntervalMillisHandler")]
			get {
				// "()I" selects the Java method with no arguments that returns an int.
				if (id_getScanJobIntervalMillis == IntPtr.Zero)
					id_getScanJobIntervalMillis = JNIEnv.GetMethodID (class_ref, "getScanJobIntervalMillis", "()I");
				// The exact-type check works the same way as in the reference-typed getters.
				// CallIntMethod returns the primitive directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getScanJobIntervalMillis);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanJobIntervalMillis", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the getScanJobRuntimeMillis callback.
		/// </summary>
		static Delegate cb_getScanJobRuntimeMillis;
#pragma warning disable 0169
		/// <summary>
		/// Created once from n_GetScanJobRuntimeMillis.
		/// </summary>
		static Delegate GetGetScanJobRuntimeMillisHandler ()
		{
			if (cb_getScanJobRuntimeMillis == null)
				cb_getScanJobRuntimeMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScanJobRuntimeMillis);
			return cb_getScanJobRuntimeMillis;
		}

		/// <summary>
		/// Passes the managed property's int straight back to Java.
		/// </summary>
		static int n_GetScanJobRuntimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScanJobRuntimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for the second read-only int property.
		/// </summary>
		static IntPtr id_getScanJobRuntimeMillis;
		/// <summary>
		/// Read-only int fetched from the Java object on every access.
		/// </summary>
		public virtual unsafe int ScanJobRuntimeMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='getScanJobRuntimeMillis' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScanJobRuntimeMillis", "()I", "GetGetScanJobRuntimeMillisHandler")]
			get {
				// Resolved once against class_ref.
				if (id_getScanJobRuntimeMillis == IntPtr.Zero)
					id_getScanJobRuntimeMillis = JNIEnv.GetMethodID (class_ref, "getScanJobRuntimeMillis", "()I");
				// Uses a virtual call for an exact ScanState and a nonvirtual call through
				// ThresholdClass otherwise.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getScanJobRuntimeMillis);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanJobRuntimeMillis", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the callback that lets Java's applyChanges reach a managed override.
		/// </summary>
		static Delegate cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
#pragma warning disable 0169
		/// <summary>
		/// Named in ApplyChanges's Register attribute. It creates the delegate once.
		/// </summary>
		static Delegate GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler ()
		{
			if (cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ == null)
				cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_);
			return cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
		}

		/// <summary>
		/// Java-to-managed entry for ApplyChanges. It wraps both the object and the manager
		/// argument without ownership.
		/// </summary>
		static void n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconManager)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets or creates the managed peer of the Java manager object.
			global::AltBeaconOrg.BoundBeacon.BeaconManager beaconManager = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (native_beaconManager, JniHandleOwnership.DoNotTransfer);
			__this.ApplyChanges (beaconManager);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID for ApplyChanges, which hands a manager object to the Java instance
		/// and returns nothing.
		/// </summary>
		static IntPtr id_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='applyChanges' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
		[global::Android.Runtime.Register ("applyChanges", "(Lorg/altbeacon/beacon/BeaconManager;)V", "GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler")]
		public virtual unsafe void ApplyChanges (global::AltBeaconOrg.BoundBeacon.BeaconManager beaconManager)
		{
			if (id_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ == IntPtr.Zero)
				id_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ = JNIEnv.GetMethodID (class_ref, "applyChanges", "(Lorg/altbeacon/beacon/BeaconManager;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The manager's Java reference is the only argument.
			__args [0] = new JValue (beaconManager);
			// A managed subclass that overrides ApplyChanges and calls base reaches ScanState's
			// Java implementation through the nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyChanges_Lorg_altbeacon_beacon_BeaconManager_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyChanges", "(Lorg/altbeacon/beacon/BeaconManager;)V"), __args);
			// Keeps the manager's managed wrapper alive until the Java call returns.
			global::System.GC.KeepAlive (beaconManager);
		}

		/// <summary>
		/// Caches the static method ID for Restore. The empty third Register argument means Restore
		/// has no callback and cannot be overridden from managed code.
		/// </summary>
		static IntPtr id_restore_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='restore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("restore", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.ScanState Restore (global::Android.Content.Context context)
		{
			// GetStaticMethodID is needed here because the Java method is static; an instance
			// lookup would not find it.
			if (id_restore_Landroid_content_Context_ == IntPtr.Zero)
				id_restore_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "restore", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The Context is the only argument passed to the static Java factory.
			__args [0] = new JValue (context);
			// Calls the static method on the class itself, with no instance. GetObject takes
			// ownership of the returned local reference and reuses an existing managed peer if one
			// is registered.
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (JNIEnv.CallStaticObjectMethod  (class_ref, id_restore_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the Context alive until the static call has returned.
			global::System.GC.KeepAlive (context);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the callback that lets Java's save reach a managed override.
		/// </summary>
		static Delegate cb_save;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from Save's Register attribute and built once.
		/// </summary>
		static Delegate GetSaveHandler ()
		{
			if (cb_save == null)
				cb_save = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Save);
			return cb_save;
		}

		/// <summary>
		/// Java-to-managed entry for Save. It takes no arguments besides the object itself.
		/// </summary>
		static void n_Save (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ScanState __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the method ID for Save. "()V" is a method with no arguments and no return value.
		/// </summary>
		static IntPtr id_save;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='save' and count(parameter)=0]"
		[global::Android.Runtime.Register ("save", "()V", "GetSaveHandler")]
		public virtual void Save ()
		{
			// Resolved against class_ref on the first call only.
			if (id_save == IntPtr.Zero)
				id_save = JNIEnv.GetMethodID (class_ref, "save", "()V");
			// Calls the Java save on the object behind Handle, dispatching virtually for an exact
			// ScanState and nonvirtually through ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_save);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "save", "()V"));
		}

	}
}

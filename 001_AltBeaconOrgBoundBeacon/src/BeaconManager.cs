/*
 * Exposes the Java class org.altbeacon.beacon.BeaconManager to C# through JNI: its constants,
 * fields, properties and methods map to the Java members named in their Register attributes.
 * Instance members call the paired Java object through Handle, and static members call the class
 * through class_ref. Most calls look up a JNI field or method ID once and cache it in a static
 * IntPtr, where zero means not yet looked up. Before each instance call, the runtime type is
 * compared with ThresholdType: an exact BeaconManager gets a virtual JNI call, and a C# subclass
 * gets a non-virtual call on ThresholdClass, while the n_ callbacks returned by the Get...Handler
 * methods let Java reach C# overrides. Object arguments and results pass through GetObject or
 * collection wrappers, and GC.KeepAlive keeps an argument's wrapper alive until the Java call
 * returns.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager", DoNotGenerateAcw=true)]
	public class BeaconManager : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultBackgroundBetweenScanPeriod = (long) 300000;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_SCAN_PERIOD")]
		public const long DefaultBackgroundScanPeriod = (long) 10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_EXIT_PERIOD']"
		[Register ("DEFAULT_EXIT_PERIOD")]
		public const long DefaultExitPeriod = (long) 10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultForegroundBetweenScanPeriod = (long) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_SCAN_PERIOD")]
		public const long DefaultForegroundScanPeriod = (long) 1100;

		/// <summary>
		/// Cached JNI ID of the Java instance field monitorNotifiers, shared by the getter and
		/// setter below; IntPtr.Zero means it has not been looked up yet, and whichever accessor
		/// runs first fills it.
		/// </summary>
		static IntPtr monitorNotifiers_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='monitorNotifiers']"
		[Register ("monitorNotifiers")]
		protected global::System.Collections.ICollection MonitorNotifiers {
			get {
				// The lookup runs only while the cache is zero; a JNI field ID stays valid as long
				// as the class stays loaded, so one lookup serves every later access from any
				// instance.
				if (monitorNotifiers_jfieldId == IntPtr.Zero)
					monitorNotifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "monitorNotifiers", "Ljava/util/Set;");
				// Reads the field directly from the Java object behind Handle without calling a
				// Java method, so no Java getter logic runs; the result is a new local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, monitorNotifiers_jfieldId);
				// TransferLocalRef hands that local reference to the JavaSet wrapper, so this
				// getter must not delete it; the Java type is Set, as the "Ljava/util/Set;"
				// signature states, and it is exposed through the non-generic ICollection.
				return global::Android.Runtime.JavaSet.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				// Same lazy lookup as in the getter, so the setter works even if the getter has
				// never been called.
				if (monitorNotifiers_jfieldId == IntPtr.Zero)
					monitorNotifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "monitorNotifiers", "Ljava/util/Set;");
				// Converts the C# collection into a local reference to a Java Set; that reference
				// belongs to this setter alone.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					// After SetField the Java field holds its own reference to the set, so the
					// local one is no longer needed.
					JNIEnv.SetField (Handle, monitorNotifiers_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even when SetField throws;
					// otherwise the reference would stay in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java field rangeNotifiers; its accessors take the same lookup,
		/// read and write steps as the monitorNotifiers ones above and differ only in the field
		/// name.
		/// </summary>
		static IntPtr rangeNotifiers_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rangeNotifiers']"
		[Register ("rangeNotifiers")]
		protected global::System.Collections.ICollection RangeNotifiers {
			get {
				if (rangeNotifiers_jfieldId == IntPtr.Zero)
					rangeNotifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "rangeNotifiers", "Ljava/util/Set;");
				// A direct field read again, bypassing any Java method and yielding a local
				// reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, rangeNotifiers_jfieldId);
				// Through TransferLocalRef the JavaSet wrapper takes over the local reference from
				// the read above.
				return global::Android.Runtime.JavaSet.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (rangeNotifiers_jfieldId == IntPtr.Zero)
					rangeNotifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "rangeNotifiers", "Ljava/util/Set;");
				// Each assignment creates a fresh local reference, and the finally block below
				// releases it, so repeated sets do not build up references.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, rangeNotifiers_jfieldId, native_value);
				} finally {
					// Only the setter's local reference is freed; the Java field keeps the set
					// reachable on the Java side.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static Java field sInstance; static field IDs come from
		/// GetStaticFieldID and are used with the class reference rather than an instance handle.
		/// </summary>
		static IntPtr sInstance_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='sInstance']"
		[Register ("sInstance")]
		protected static global::AltBeaconOrg.BoundBeacon.BeaconManager SInstance {
			get {
				if (sInstance_jfieldId == IntPtr.Zero)
					sInstance_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInstance", "Lorg/altbeacon/beacon/BeaconManager;");
				// Static fields are read on class_ref, so this access needs no BeaconManager
				// wrapper to exist.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, sInstance_jfieldId);
				// GetObject turns the returned local reference into a BeaconManager wrapper and,
				// with TransferLocalRef, takes ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (sInstance_jfieldId == IntPtr.Zero)
					sInstance_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sInstance", "Lorg/altbeacon/beacon/BeaconManager;");
				// Makes a temporary local reference to the Java object behind value for the write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Writes the static field on the Java class itself, so the new value is shared
					// by all code that reads that field.
					JNIEnv.SetStaticField (class_ref, sInstance_jfieldId, native_value);
				} finally {
					// Frees the temporary reference in finally, because the static field now holds
					// its own.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Lazily resolved JNI reference to the Java class org/altbeacon/beacon/BeaconManager;
		/// passing java_class_handle by ref lets FindClass store the result there so later calls
		/// reuse it. All ID lookups, static calls and static field accesses in this class go
		/// through it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for non-virtual calls when the C# object is a subclass; returning
		/// class_ref ties those calls to the Java BeaconManager implementation rather than to a
		/// subclass's Java peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Instance members compare GetType() with this type before calling Java. Equality means
		/// the object is exactly BeaconManager, and a plain virtual call is made. A C# subclass
		/// instead gets a non-virtual call on ThresholdClass, so an override that calls base
		/// reaches the Java code rather than being dispatched back to itself through Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconManager); }
		}

		/// <summary>
		/// Holds the class reference once class_ref has resolved it; it is IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Binds a new C# wrapper to an existing Java object without creating one; transfer says
		/// whether the wrapper takes over javaReference (TransferLocalRef) or leaves it to its
		/// owner (DoNotTransfer).
		/// </summary>
		protected BeaconManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor that takes a Context, used only when the runtime type
		/// is exactly BeaconManager.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/constructor[@name='BeaconManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe BeaconManager (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call receives IntPtr.Zero, so Handle is normally zero here; if a Java
			// object is already bound to this wrapper, the body stops so a second Java object is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// One stack-allocated JNI argument slot for the single Context parameter; it is
			// released automatically when the constructor returns.
			JValue* __args = stackalloc JValue [1];
			// The JValue holds only the raw handle of context, so context must not be collected
			// before the Java constructor has run.
			__args [0] = new JValue (context);
			// A C# subclass needs an instance of its own Java peer class, not of BeaconManager, so
			// that instance is created from GetType() with the same "(Landroid/content/Context;)V"
			// signature.
			if (GetType () != typeof (BeaconManager)) {
				// Creation is split in two: StartCreateInstance allocates the Java object, and
				// SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
				// constructor, so a call back into C# during that constructor already finds this
				// wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				// Returns before the exact-type path below, which would otherwise create a second
				// Java object.
				return;
			}

			// The constructor ID is cached only for the exact type; the subclass path above
			// resolves the constructor by signature each time.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object already allocated and bound above, with the
			// argument slot as its parameters.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			// Keeps context reachable until FinishCreateInstance has used the handle copied into
			// the argument slot.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// IDs for the static Java methods isAndroidLScanningDisabled and
		/// setAndroidLScanningDisabled; the getter and setter each fill theirs on first use.
		/// </summary>
		static IntPtr id_isAndroidLScanningDisabled;
		static IntPtr id_setAndroidLScanningDisabled_Z;
		/// <summary>
		/// A static property: its accessors call static Java methods on class_ref, so there is no
		/// Handle and no runtime-type check.
		/// </summary>
		public static unsafe bool AndroidLScanningDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAndroidLScanningDisabled' and count(parameter)=0]"
			[Register ("isAndroidLScanningDisabled", "()Z", "GetIsAndroidLScanningDisabledHandler")]
			get {
				if (id_isAndroidLScanningDisabled == IntPtr.Zero)
					id_isAndroidLScanningDisabled = JNIEnv.GetStaticMethodID (class_ref, "isAndroidLScanningDisabled", "()Z");
				// The Java boolean result arrives as a C# bool, so no conversion step is needed
				// here.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isAndroidLScanningDisabled);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setAndroidLScanningDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAndroidLScanningDisabled", "(Z)V", "GetSetAndroidLScanningDisabled_ZHandler")]
			set {
				if (id_setAndroidLScanningDisabled_Z == IntPtr.Zero)
					id_setAndroidLScanningDisabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setAndroidLScanningDisabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// A bool argument is stored by value in the JValue, so nothing needs freeing or
				// keeping alive after the call.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setAndroidLScanningDisabled_Z, __args);
			}
		}


		/// <summary>
		/// Cached callback delegate for Java calls to getBackgroundBetweenScanPeriod on a C#
		/// subclass's Java peer; holding it in a static field means it is created once and stays
		/// reachable while native code may call it.
		/// </summary>
		static Delegate cb_getBackgroundBetweenScanPeriod;
		/// <summary>
		/// The Register attribute on the BackgroundBetweenScanPeriod getter names this method as
		/// its connector, which is how the runtime finds the callback when a subclass overrides
		/// that getter.
		/// </summary>
		static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
		{
			// Built on first request: JNINativeWrapper.CreateDelegate wraps
			// n_GetBackgroundBetweenScanPeriod in a delegate that takes the JNI environment and
			// the Java this pointer and returns a long.
			if (cb_getBackgroundBetweenScanPeriod == null)
				cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundBetweenScanPeriod);
			return cb_getBackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Runs when Java code calls getBackgroundBetweenScanPeriod on the Java peer of a C#
		/// subclass; jnienv is the JNI environment pointer and native__this is the Java object
		/// being called.
		/// </summary>
		static long n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame;
			// GetObject returns the C# object bound to that Java object.
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is virtual, so the subclass override runs; if the override calls base,
			// the getter below takes its non-virtual path and reaches the Java implementation
			// instead of looping back here.
			return __this.BackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Cached delegate for the matching setter callback, built in the same lazy way.
		/// </summary>
		static Delegate cb_setBackgroundBetweenScanPeriod_J;
		static Delegate GetSetBackgroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setBackgroundBetweenScanPeriod_J == null)
				cb_setBackgroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundBetweenScanPeriod_J);
			return cb_setBackgroundBetweenScanPeriod_J;
		}

		/// <summary>
		/// Java passes the new value as p, and it goes unchanged to the virtual setter so a
		/// subclass override receives it.
		/// </summary>
		static void n_SetBackgroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundBetweenScanPeriod = p;
		}

		/// <summary>
		/// Cached method IDs for the Java getter and setter; each is filled on first use of its
		/// accessor and used only on the exact-type path.
		/// </summary>
		static IntPtr id_getBackgroundBetweenScanPeriod;
		static IntPtr id_setBackgroundBetweenScanPeriod_J;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='BackgroundBetweenScanPeriod']"
		public virtual unsafe long BackgroundBetweenScanPeriod {
			[Register ("getBackgroundBetweenScanPeriod", "()J", "GetGetBackgroundBetweenScanPeriodHandler")]
			get {
				if (id_getBackgroundBetweenScanPeriod == IntPtr.Zero)
					id_getBackgroundBetweenScanPeriod = JNIEnv.GetMethodID (class_ref, "getBackgroundBetweenScanPeriod", "()J");
				// For an exact BeaconManager this is a virtual call through the cached ID. For a
				// subclass, CallNonvirtualLongMethod runs on ThresholdClass, and the method ID is
				// looked up by name and signature on each such call rather than taken from the
				// cache.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getBackgroundBetweenScanPeriod);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundBetweenScanPeriod", "()J"));
			}
			[Register ("setBackgroundBetweenScanPeriod", "(J)V", "GetSetBackgroundBetweenScanPeriod_JHandler")]
			set {
				if (id_setBackgroundBetweenScanPeriod_J == IntPtr.Zero)
					id_setBackgroundBetweenScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setBackgroundBetweenScanPeriod", "(J)V");
				// One stack slot holds the long argument by value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same split as the getter: a virtual call for the exact type, a non-virtual call
				// on ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBackgroundBetweenScanPeriod_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundBetweenScanPeriod", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getBackgroundMode, created on first request and reused
		/// afterward.
		/// </summary>
		static Delegate cb_getBackgroundMode;
		static Delegate GetGetBackgroundModeHandler ()
		{
			if (cb_getBackgroundMode == null)
				cb_getBackgroundMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBackgroundMode);
			return cb_getBackgroundMode;
		}

		/// <summary>
		/// Returns the C# subclass's BackgroundMode to Java as the boolean result of
		/// getBackgroundMode.
		/// </summary>
		static bool n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundMode;
		}

		static Delegate cb_setBackgroundMode_Z;
		static Delegate GetSetBackgroundMode_ZHandler ()
		{
			if (cb_setBackgroundMode_Z == null)
				cb_setBackgroundMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundMode_Z);
			return cb_setBackgroundMode_Z;
		}

		/// <summary>
		/// The Java boolean argument arrives as a C# bool and is assigned through the virtual
		/// setter so an override receives it.
		/// </summary>
		static void n_SetBackgroundMode_Z (IntPtr jnienv, IntPtr native__this, bool backgroundMode)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundMode = backgroundMode;
		}

		/// <summary>
		/// Method IDs for getBackgroundMode and setBackgroundMode; each stays zero until its
		/// accessor first runs.
		/// </summary>
		static IntPtr id_getBackgroundMode;
		static IntPtr id_setBackgroundMode_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='BackgroundMode']"
		public virtual unsafe bool BackgroundMode {
			[Register ("getBackgroundMode", "()Z", "GetGetBackgroundModeHandler")]
			get {
				if (id_getBackgroundMode == IntPtr.Zero)
					id_getBackgroundMode = JNIEnv.GetMethodID (class_ref, "getBackgroundMode", "()Z");
				// GetType() is checked on every access, so the choice between a virtual and a
				// non-virtual call follows the runtime type of each instance.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getBackgroundMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundMode", "()Z"));
			}
			[Register ("setBackgroundMode", "(Z)V", "GetSetBackgroundMode_ZHandler")]
			set {
				if (id_setBackgroundMode_Z == IntPtr.Zero)
					id_setBackgroundMode_Z = JNIEnv.GetMethodID (class_ref, "setBackgroundMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is copied into the argument slot, and no reference is involved.
				__args [0] = new JValue (value);
				// Subclass instances call the Java setter non-virtually, so a base call from an
				// override does not come back to that override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBackgroundMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundMode", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getBackgroundScanPeriod, following the same create-once
		/// pattern.
		/// </summary>
		static Delegate cb_getBackgroundScanPeriod;
		static Delegate GetGetBackgroundScanPeriodHandler ()
		{
			if (cb_getBackgroundScanPeriod == null)
				cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundScanPeriod);
			return cb_getBackgroundScanPeriod;
		}

		/// <summary>
		/// Forwards a Java getBackgroundScanPeriod call on a subclass peer to the C# property.
		/// </summary>
		static long n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundScanPeriod;
		}

		static Delegate cb_setBackgroundScanPeriod_J;
		static Delegate GetSetBackgroundScanPeriod_JHandler ()
		{
			if (cb_setBackgroundScanPeriod_J == null)
				cb_setBackgroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundScanPeriod_J);
			return cb_setBackgroundScanPeriod_J;
		}

		/// <summary>
		/// Forwards the long passed by Java to the virtual BackgroundScanPeriod setter.
		/// </summary>
		static void n_SetBackgroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundScanPeriod = p;
		}

		/// <summary>
		/// IDs for getBackgroundScanPeriod and setBackgroundScanPeriod, cached independently of
		/// each other.
		/// </summary>
		static IntPtr id_getBackgroundScanPeriod;
		static IntPtr id_setBackgroundScanPeriod_J;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='BackgroundScanPeriod']"
		public virtual unsafe long BackgroundScanPeriod {
			[Register ("getBackgroundScanPeriod", "()J", "GetGetBackgroundScanPeriodHandler")]
			get {
				if (id_getBackgroundScanPeriod == IntPtr.Zero)
					id_getBackgroundScanPeriod = JNIEnv.GetMethodID (class_ref, "getBackgroundScanPeriod", "()J");
				// The value is read from the Java object on each access and not stored on the C#
				// side; DefaultBackgroundScanPeriod above is a separate compile-time constant that
				// this getter does not read.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getBackgroundScanPeriod);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundScanPeriod", "()J"));
			}
			[Register ("setBackgroundScanPeriod", "(J)V", "GetSetBackgroundScanPeriod_JHandler")]
			set {
				if (id_setBackgroundScanPeriod_J == IntPtr.Zero)
					id_setBackgroundScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setBackgroundScanPeriod", "(J)V");
				// Argument slot for the long value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBackgroundScanPeriod_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundScanPeriod", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getBeaconParsers.
		/// </summary>
		static Delegate cb_getBeaconParsers;
		static Delegate GetGetBeaconParsersHandler ()
		{
			if (cb_getBeaconParsers == null)
				cb_getBeaconParsers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBeaconParsers);
			return cb_getBeaconParsers;
		}

		static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# list returned by the property into a new Java List local reference
			// and returns it to the Java caller as the method result.
			return global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
		}

		/// <summary>
		/// Cached ID of getBeaconParsers; the property has a getter only.
		/// </summary>
		static IntPtr id_getBeaconParsers;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='BeaconParsers']"
		public virtual global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.BeaconParser> BeaconParsers {
			[Register ("getBeaconParsers", "()Ljava/util/List;", "GetGetBeaconParsersHandler")]
			get {
				if (id_getBeaconParsers == IntPtr.Zero)
					id_getBeaconParsers = JNIEnv.GetMethodID (class_ref, "getBeaconParsers", "()Ljava/util/List;");
				// The returned Java List is wrapped as a JavaList of BeaconParser, and
				// TransferLocalRef makes the wrapper own the reference returned by the call.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBeaconParsers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBeaconParsers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// IDs for the static getBeaconSimulator and setBeaconSimulator methods.
		/// </summary>
		static IntPtr id_getBeaconSimulator;
		static IntPtr id_setBeaconSimulator_Lorg_altbeacon_beacon_simulator_BeaconSimulator_;
		/// <summary>
		/// A static property over a static Java getter and setter pair, called on class_ref with no
		/// instance and no runtime-type check; the C# interface IBeaconSimulator corresponds to the
		/// Java BeaconSimulator type in the signatures.
		/// </summary>
		public static unsafe global::AltBeaconOrg.BoundBeacon.Simulator.IBeaconSimulator BeaconSimulator {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconSimulator' and count(parameter)=0]"
			[Register ("getBeaconSimulator", "()Lorg/altbeacon/beacon/simulator/BeaconSimulator;", "GetGetBeaconSimulatorHandler")]
			get {
				if (id_getBeaconSimulator == IntPtr.Zero)
					id_getBeaconSimulator = JNIEnv.GetStaticMethodID (class_ref, "getBeaconSimulator", "()Lorg/altbeacon/beacon/simulator/BeaconSimulator;");
				// GetObject with the interface type gives a C# object implementing
				// IBeaconSimulator for the returned Java object and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Simulator.IBeaconSimulator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBeaconSimulator), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBeaconSimulator' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.simulator.BeaconSimulator']]"
			[Register ("setBeaconSimulator", "(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V", "GetSetBeaconSimulator_Lorg_altbeacon_beacon_simulator_BeaconSimulator_Handler")]
			set {
				if (id_setBeaconSimulator_Lorg_altbeacon_beacon_simulator_BeaconSimulator_ == IntPtr.Zero)
					id_setBeaconSimulator_Lorg_altbeacon_beacon_simulator_BeaconSimulator_ = JNIEnv.GetStaticMethodID (class_ref, "setBeaconSimulator", "(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V");
				JValue* __args = stackalloc JValue [1];
				// The argument slot takes the Java handle of value.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setBeaconSimulator_Lorg_altbeacon_beacon_simulator_BeaconSimulator_, __args);
				// Keeps value's wrapper, and so its handle, alive until the static call has
				// returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Callback delegate cache for getDataRequestNotifier.
		/// </summary>
		static Delegate cb_getDataRequestNotifier;
		static Delegate GetGetDataRequestNotifierHandler ()
		{
			if (cb_getDataRequestNotifier == null)
				cb_getDataRequestNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataRequestNotifier);
			return cb_getDataRequestNotifier;
		}

		static IntPtr n_GetDataRequestNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a new local reference to the Java object of the notifier returned by the C#
			// property and hands it back to Java.
			return JNIEnv.ToLocalJniHandle (__this.DataRequestNotifier);
		}

		static Delegate cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		static Delegate GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		/// <summary>
		/// Forwards a Java setDataRequestNotifier call on a subclass peer to the C# setter.
		/// </summary>
		static void n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_notifier belongs to the Java caller, so it is wrapped with DoNotTransfer and
			// not freed here.
			global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.DataRequestNotifier = notifier;
		}

		static IntPtr id_getDataRequestNotifier;
		/// <summary>
		/// IDs for getDataRequestNotifier and setDataRequestNotifier; the property is protected, so
		/// subclasses can reach it, and Java can reach it through the callbacks.
		/// </summary>
		static IntPtr id_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='DataRequestNotifier']"
		protected virtual unsafe global::AltBeaconOrg.BoundBeacon.IRangeNotifier DataRequestNotifier {
			[Register ("getDataRequestNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;", "GetGetDataRequestNotifierHandler")]
			get {
				if (id_getDataRequestNotifier == IntPtr.Zero)
					id_getDataRequestNotifier = JNIEnv.GetMethodID (class_ref, "getDataRequestNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;");
				// Wraps the returned RangeNotifier reference as an IRangeNotifier and takes over
				// the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> (JNIEnv.CallObjectMethod  (Handle, id_getDataRequestNotifier), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataRequestNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDataRequestNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
			set {
				if (id_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == IntPtr.Zero)
					id_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNIEnv.GetMethodID (class_ref, "setDataRequestNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V");
				JValue* __args = stackalloc JValue [1];
				// The argument slot takes value's Java handle.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataRequestNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V"), __args);
				// Keeps value alive until the Java setter has returned, whichever path was taken.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// IDs for the static getDistanceModelUpdateUrl and setDistanceModelUpdateUrl methods.
		/// </summary>
		static IntPtr id_getDistanceModelUpdateUrl;
		static IntPtr id_setDistanceModelUpdateUrl_Ljava_lang_String_;
		public static unsafe string DistanceModelUpdateUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getDistanceModelUpdateUrl' and count(parameter)=0]"
			[Register ("getDistanceModelUpdateUrl", "()Ljava/lang/String;", "GetGetDistanceModelUpdateUrlHandler")]
			get {
				if (id_getDistanceModelUpdateUrl == IntPtr.Zero)
					id_getDistanceModelUpdateUrl = JNIEnv.GetStaticMethodID (class_ref, "getDistanceModelUpdateUrl", "()Ljava/lang/String;");
				// GetString reads the Java String result into a C# string, and TransferLocalRef
				// frees the local reference once it has been read.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDistanceModelUpdateUrl), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDistanceModelUpdateUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDistanceModelUpdateUrl", "(Ljava/lang/String;)V", "GetSetDistanceModelUpdateUrl_Ljava_lang_String_Handler")]
			set {
				if (id_setDistanceModelUpdateUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setDistanceModelUpdateUrl_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setDistanceModelUpdateUrl", "(Ljava/lang/String;)V");
				// NewString creates a Java String local reference holding the C# text; this setter
				// owns it and frees it in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The argument slot is filled inside the try block, so a failure from this
					// point on still reaches the finally block.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallStaticVoidMethod (class_ref, id_setDistanceModelUpdateUrl_Ljava_lang_String_, __args);
				} finally {
					// Frees the Java String whether or not the static call threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getForegroundBetweenScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundBetweenScanPeriod;
		static Delegate GetGetForegroundBetweenScanPeriodHandler ()
		{
			if (cb_getForegroundBetweenScanPeriod == null)
				cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundBetweenScanPeriod);
			return cb_getForegroundBetweenScanPeriod;
		}

		/// <summary>
		/// Forwards a Java getForegroundBetweenScanPeriod call on a subclass peer to the C#
		/// property.
		/// </summary>
		static long n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundBetweenScanPeriod;
		}

		static Delegate cb_setForegroundBetweenScanPeriod_J;
		static Delegate GetSetForegroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setForegroundBetweenScanPeriod_J == null)
				cb_setForegroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundBetweenScanPeriod_J);
			return cb_setForegroundBetweenScanPeriod_J;
		}

		/// <summary>
		/// Passes the long from Java to the virtual setter.
		/// </summary>
		static void n_SetForegroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundBetweenScanPeriod = p;
		}

		/// <summary>
		/// IDs for getForegroundBetweenScanPeriod and setForegroundBetweenScanPeriod.
		/// </summary>
		static IntPtr id_getForegroundBetweenScanPeriod;
		static IntPtr id_setForegroundBetweenScanPeriod_J;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='ForegroundBetweenScanPeriod']"
		public virtual unsafe long ForegroundBetweenScanPeriod {
			[Register ("getForegroundBetweenScanPeriod", "()J", "GetGetForegroundBetweenScanPeriodHandler")]
			get {
				if (id_getForegroundBetweenScanPeriod == IntPtr.Zero)
					id_getForegroundBetweenScanPeriod = JNIEnv.GetMethodID (class_ref, "getForegroundBetweenScanPeriod", "()J");
				// A virtual call for the exact type, a non-virtual call on ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getForegroundBetweenScanPeriod);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundBetweenScanPeriod", "()J"));
			}
			[Register ("setForegroundBetweenScanPeriod", "(J)V", "GetSetForegroundBetweenScanPeriod_JHandler")]
			set {
				if (id_setForegroundBetweenScanPeriod_J == IntPtr.Zero)
					id_setForegroundBetweenScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setForegroundBetweenScanPeriod", "(J)V");
				// One slot for the long argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setForegroundBetweenScanPeriod_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundBetweenScanPeriod", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getForegroundScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundScanPeriod;
		static Delegate GetGetForegroundScanPeriodHandler ()
		{
			if (cb_getForegroundScanPeriod == null)
				cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundScanPeriod);
			return cb_getForegroundScanPeriod;
		}

		/// <summary>
		/// Forwards a Java getForegroundScanPeriod call to the C# property.
		/// </summary>
		static long n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundScanPeriod;
		}

		static Delegate cb_setForegroundScanPeriod_J;
		static Delegate GetSetForegroundScanPeriod_JHandler ()
		{
			if (cb_setForegroundScanPeriod_J == null)
				cb_setForegroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundScanPeriod_J);
			return cb_setForegroundScanPeriod_J;
		}

		/// <summary>
		/// Passes the long from Java to the virtual setter.
		/// </summary>
		static void n_SetForegroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundScanPeriod = p;
		}

		/// <summary>
		/// IDs for getForegroundScanPeriod and setForegroundScanPeriod.
		/// </summary>
		static IntPtr id_getForegroundScanPeriod;
		static IntPtr id_setForegroundScanPeriod_J;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='ForegroundScanPeriod']"
		public virtual unsafe long ForegroundScanPeriod {
			[Register ("getForegroundScanPeriod", "()J", "GetGetForegroundScanPeriodHandler")]
			get {
				if (id_getForegroundScanPeriod == IntPtr.Zero)
					id_getForegroundScanPeriod = JNIEnv.GetMethodID (class_ref, "getForegroundScanPeriod", "()J");
				// DefaultForegroundScanPeriod above is a C# const, so its value is copied into
				// callers at build time; this getter instead reads the current value from the Java
				// object.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getForegroundScanPeriod);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundScanPeriod", "()J"));
			}
			[Register ("setForegroundScanPeriod", "(J)V", "GetSetForegroundScanPeriod_JHandler")]
			set {
				if (id_setForegroundScanPeriod_J == IntPtr.Zero)
					id_setForegroundScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setForegroundScanPeriod", "(J)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter dispatches by runtime type, as the getter does.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setForegroundScanPeriod_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForegroundScanPeriod", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getForegroundServiceNotification.
		/// </summary>
		static Delegate cb_getForegroundServiceNotification;
		static Delegate GetGetForegroundServiceNotificationHandler ()
		{
			if (cb_getForegroundServiceNotification == null)
				cb_getForegroundServiceNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForegroundServiceNotification);
			return cb_getForegroundServiceNotification;
		}

		static IntPtr n_GetForegroundServiceNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java Notification behind the C# property's
			// result.
			return JNIEnv.ToLocalJniHandle (__this.ForegroundServiceNotification);
		}

		/// <summary>
		/// Cached ID of getForegroundServiceNotification; this property has a getter only.
		/// </summary>
		static IntPtr id_getForegroundServiceNotification;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='ForegroundServiceNotification']"
		public virtual global::Android.App.Notification ForegroundServiceNotification {
			[Register ("getForegroundServiceNotification", "()Landroid/app/Notification;", "GetGetForegroundServiceNotificationHandler")]
			get {
				if (id_getForegroundServiceNotification == IntPtr.Zero)
					id_getForegroundServiceNotification = JNIEnv.GetMethodID (class_ref, "getForegroundServiceNotification", "()Landroid/app/Notification;");
				// Wraps the returned Notification with TransferLocalRef, so the wrapper owns the
				// reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallObjectMethod  (Handle, id_getForegroundServiceNotification), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundServiceNotification", "()Landroid/app/Notification;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for getForegroundServiceNotificationId.
		/// </summary>
		static Delegate cb_getForegroundServiceNotificationId;
		static Delegate GetGetForegroundServiceNotificationIdHandler ()
		{
			if (cb_getForegroundServiceNotificationId == null)
				cb_getForegroundServiceNotificationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundServiceNotificationId);
			return cb_getForegroundServiceNotificationId;
		}

		static int n_GetForegroundServiceNotificationId (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the C# property's int to Java unchanged.
			return __this.ForegroundServiceNotificationId;
		}

		/// <summary>
		/// ID of getForegroundServiceNotificationId, a read-only property with an int result.
		/// </summary>
		static IntPtr id_getForegroundServiceNotificationId;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='ForegroundServiceNotificationId']"
		public virtual int ForegroundServiceNotificationId {
			[Register ("getForegroundServiceNotificationId", "()I", "GetGetForegroundServiceNotificationIdHandler")]
			get {
				if (id_getForegroundServiceNotificationId == IntPtr.Zero)
					id_getForegroundServiceNotificationId = JNIEnv.GetMethodID (class_ref, "getForegroundServiceNotificationId", "()I");
				// CallIntMethod returns the Java int directly as a C# int.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getForegroundServiceNotificationId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForegroundServiceNotificationId", "()I"));
			}
		}

		/// <summary>
		/// Callback delegate cache for isAnyConsumerBound.
		/// </summary>
		static Delegate cb_isAnyConsumerBound;
		static Delegate GetIsAnyConsumerBoundHandler ()
		{
			if (cb_isAnyConsumerBound == null)
				cb_isAnyConsumerBound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnyConsumerBound);
			return cb_isAnyConsumerBound;
		}

		static bool n_IsAnyConsumerBound (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's IsAnyConsumerBound result to Java.
			return __this.IsAnyConsumerBound;
		}

		/// <summary>
		/// ID of isAnyConsumerBound; the Java method keeps its is prefix, while the C# side exposes
		/// it as a read-only property.
		/// </summary>
		static IntPtr id_isAnyConsumerBound;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='IsAnyConsumerBound']"
		public virtual bool IsAnyConsumerBound {
			[Register ("isAnyConsumerBound", "()Z", "GetIsAnyConsumerBoundHandler")]
			get {
				if (id_isAnyConsumerBound == IntPtr.Zero)
					id_isAnyConsumerBound = JNIEnv.GetMethodID (class_ref, "isAnyConsumerBound", "()Z");
				// A virtual call for the exact type, a non-virtual call for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isAnyConsumerBound);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAnyConsumerBound", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate cache for isBackgroundModeUninitialized.
		/// </summary>
		static Delegate cb_isBackgroundModeUninitialized;
		static Delegate GetIsBackgroundModeUninitializedHandler ()
		{
			if (cb_isBackgroundModeUninitialized == null)
				cb_isBackgroundModeUninitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundModeUninitialized);
			return cb_isBackgroundModeUninitialized;
		}

		static bool n_IsBackgroundModeUninitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's value as the Java boolean result.
			return __this.IsBackgroundModeUninitialized;
		}

		/// <summary>
		/// ID of isBackgroundModeUninitialized, exposed read-only.
		/// </summary>
		static IntPtr id_isBackgroundModeUninitialized;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='IsBackgroundModeUninitialized']"
		public virtual bool IsBackgroundModeUninitialized {
			[Register ("isBackgroundModeUninitialized", "()Z", "GetIsBackgroundModeUninitializedHandler")]
			get {
				if (id_isBackgroundModeUninitialized == IntPtr.Zero)
					id_isBackgroundModeUninitialized = JNIEnv.GetMethodID (class_ref, "isBackgroundModeUninitialized", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isBackgroundModeUninitialized);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBackgroundModeUninitialized", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate cache for isMainProcess.
		/// </summary>
		static Delegate cb_isMainProcess;
		static Delegate GetIsMainProcessHandler ()
		{
			if (cb_isMainProcess == null)
				cb_isMainProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMainProcess);
			return cb_isMainProcess;
		}

		static bool n_IsMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's IsMainProcess value to the Java caller.
			return __this.IsMainProcess;
		}

		/// <summary>
		/// ID of isMainProcess, exposed as a read-only property.
		/// </summary>
		static IntPtr id_isMainProcess;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='IsMainProcess']"
		public virtual bool IsMainProcess {
			[Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
			get {
				if (id_isMainProcess == IntPtr.Zero)
					id_isMainProcess = JNIEnv.GetMethodID (class_ref, "isMainProcess", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isMainProcess);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMainProcess", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate cache for isScannerInDifferentProcess.
		/// </summary>
		static Delegate cb_isScannerInDifferentProcess;
		static Delegate GetIsScannerInDifferentProcessHandler ()
		{
			if (cb_isScannerInDifferentProcess == null)
				cb_isScannerInDifferentProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScannerInDifferentProcess);
			return cb_isScannerInDifferentProcess;
		}

		static bool n_IsScannerInDifferentProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's value to Java.
			return __this.IsScannerInDifferentProcess;
		}

		/// <summary>
		/// ID of isScannerInDifferentProcess, exposed read-only.
		/// </summary>
		static IntPtr id_isScannerInDifferentProcess;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='IsScannerInDifferentProcess']"
		public virtual bool IsScannerInDifferentProcess {
			[Register ("isScannerInDifferentProcess", "()Z", "GetIsScannerInDifferentProcessHandler")]
			get {
				if (id_isScannerInDifferentProcess == IntPtr.Zero)
					id_isScannerInDifferentProcess = JNIEnv.GetMethodID (class_ref, "isScannerInDifferentProcess", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isScannerInDifferentProcess);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isScannerInDifferentProcess", "()Z"));
			}
		}

		/// <summary>
		/// IDs for the static getManifestCheckingDisabled and setManifestCheckingDisabled methods.
		/// </summary>
		static IntPtr id_getManifestCheckingDisabled;
		static IntPtr id_setManifestCheckingDisabled_Z;
		/// <summary>
		/// A static flag property whose accessors both call static Java methods on class_ref.
		/// </summary>
		public static unsafe bool ManifestCheckingDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getManifestCheckingDisabled' and count(parameter)=0]"
			[Register ("getManifestCheckingDisabled", "()Z", "GetGetManifestCheckingDisabledHandler")]
			get {
				if (id_getManifestCheckingDisabled == IntPtr.Zero)
					id_getManifestCheckingDisabled = JNIEnv.GetStaticMethodID (class_ref, "getManifestCheckingDisabled", "()Z");
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_getManifestCheckingDisabled);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setManifestCheckingDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setManifestCheckingDisabled", "(Z)V", "GetSetManifestCheckingDisabled_ZHandler")]
			set {
				if (id_setManifestCheckingDisabled_Z == IntPtr.Zero)
					id_setManifestCheckingDisabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setManifestCheckingDisabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is stored by value, so nothing needs freeing.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setManifestCheckingDisabled_Z, __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for getMonitoredRegions.
		/// </summary>
		static Delegate cb_getMonitoredRegions;
		static Delegate GetGetMonitoredRegionsHandler ()
		{
			if (cb_getMonitoredRegions == null)
				cb_getMonitoredRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoredRegions);
			return cb_getMonitoredRegions;
		}

		static IntPtr n_GetMonitoredRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# collection of Region into a Java Collection local reference for the
			// Java caller.
			return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.ToLocalJniHandle (__this.MonitoredRegions);
		}

		/// <summary>
		/// ID of getMonitoredRegions, exposed read-only; the Java method declares its result as a
		/// Collection rather than a Set or List.
		/// </summary>
		static IntPtr id_getMonitoredRegions;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='MonitoredRegions']"
		public virtual global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Region> MonitoredRegions {
			[Register ("getMonitoredRegions", "()Ljava/util/Collection;", "GetGetMonitoredRegionsHandler")]
			get {
				if (id_getMonitoredRegions == IntPtr.Zero)
					id_getMonitoredRegions = JNIEnv.GetMethodID (class_ref, "getMonitoredRegions", "()Ljava/util/Collection;");
				// Wraps the result as a JavaCollection of Region that owns the returned reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMonitoredRegions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonitoredRegions", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for getMonitoringNotifiers.
		/// </summary>
		static Delegate cb_getMonitoringNotifiers;
		static Delegate GetGetMonitoringNotifiersHandler ()
		{
			if (cb_getMonitoringNotifiers == null)
				cb_getMonitoringNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringNotifiers);
			return cb_getMonitoringNotifiers;
		}

		static IntPtr n_GetMonitoringNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# collection to a Java Set local reference, matching the
			// "()Ljava/util/Set;" return type.
			return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier>.ToLocalJniHandle (__this.MonitoringNotifiers);
		}

		/// <summary>
		/// ID of getMonitoringNotifiers; unlike the protected MonitorNotifiers field accessor
		/// above, this goes through the Java method and yields a typed collection of
		/// IMonitorNotifier.
		/// </summary>
		static IntPtr id_getMonitoringNotifiers;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='MonitoringNotifiers']"
		public virtual global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier> MonitoringNotifiers {
			[Register ("getMonitoringNotifiers", "()Ljava/util/Set;", "GetGetMonitoringNotifiersHandler")]
			get {
				if (id_getMonitoringNotifiers == IntPtr.Zero)
					id_getMonitoringNotifiers = JNIEnv.GetMethodID (class_ref, "getMonitoringNotifiers", "()Ljava/util/Set;");
				// Wraps the Java Set as a JavaSet of IMonitorNotifier with TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMonitoringNotifiers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMonitoringNotifiers", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for getNonBeaconLeScanCallback.
		/// </summary>
		static Delegate cb_getNonBeaconLeScanCallback;
		static Delegate GetGetNonBeaconLeScanCallbackHandler ()
		{
			if (cb_getNonBeaconLeScanCallback == null)
				cb_getNonBeaconLeScanCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNonBeaconLeScanCallback);
			return cb_getNonBeaconLeScanCallback;
		}

		static IntPtr n_GetNonBeaconLeScanCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a new local reference to the Java object of the callback returned by the C#
			// property.
			return JNIEnv.ToLocalJniHandle (__this.NonBeaconLeScanCallback);
		}

		static Delegate cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
		static Delegate GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler ()
		{
			if (cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ == null)
				cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_);
			return cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
		}

		/// <summary>
		/// Forwards setNonBeaconLeScanCallback from Java to the C# setter.
		/// </summary>
		static void n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native__callback belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback _callback = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.NonBeaconLeScanCallback = _callback;
		}

		/// <summary>
		/// IDs for getNonBeaconLeScanCallback and setNonBeaconLeScanCallback.
		/// </summary>
		static IntPtr id_getNonBeaconLeScanCallback;
		static IntPtr id_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='NonBeaconLeScanCallback']"
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback NonBeaconLeScanCallback {
			[Register ("getNonBeaconLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;", "GetGetNonBeaconLeScanCallbackHandler")]
			get {
				if (id_getNonBeaconLeScanCallback == IntPtr.Zero)
					id_getNonBeaconLeScanCallback = JNIEnv.GetMethodID (class_ref, "getNonBeaconLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;");
				// Wraps the returned object as INonBeaconLeScanCallback and takes over the local
				// reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (JNIEnv.CallObjectMethod  (Handle, id_getNonBeaconLeScanCallback), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNonBeaconLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNonBeaconLeScanCallback", "(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V", "GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler")]
			set {
				if (id_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ == IntPtr.Zero)
					id_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ = JNIEnv.GetMethodID (class_ref, "setNonBeaconLeScanCallback", "(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V");
				JValue* __args = stackalloc JValue [1];
				// The argument slot takes value's Java handle.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNonBeaconLeScanCallback", "(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V"), __args);
				// Keeps value alive until the Java call returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Callback delegate cache for getRangedRegions.
		/// </summary>
		static Delegate cb_getRangedRegions;
		static Delegate GetGetRangedRegionsHandler ()
		{
			if (cb_getRangedRegions == null)
				cb_getRangedRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangedRegions);
			return cb_getRangedRegions;
		}

		static IntPtr n_GetRangedRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# collection into a Java Collection local reference for the caller.
			return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.ToLocalJniHandle (__this.RangedRegions);
		}

		/// <summary>
		/// ID of getRangedRegions; its declared Java result type is Collection.
		/// </summary>
		static IntPtr id_getRangedRegions;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='RangedRegions']"
		public virtual global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Region> RangedRegions {
			[Register ("getRangedRegions", "()Ljava/util/Collection;", "GetGetRangedRegionsHandler")]
			get {
				if (id_getRangedRegions == IntPtr.Zero)
					id_getRangedRegions = JNIEnv.GetMethodID (class_ref, "getRangedRegions", "()Ljava/util/Collection;");
				// The result is wrapped as a JavaCollection of Region that owns the returned
				// reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getRangedRegions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRangedRegions", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for getRangingNotifiers.
		/// </summary>
		static Delegate cb_getRangingNotifiers;
		static Delegate GetGetRangingNotifiersHandler ()
		{
			if (cb_getRangingNotifiers == null)
				cb_getRangingNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangingNotifiers);
			return cb_getRangingNotifiers;
		}

		static IntPtr n_GetRangingNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# collection to a Java Set local reference, as the Java signature
			// requires.
			return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IRangeNotifier>.ToLocalJniHandle (__this.RangingNotifiers);
		}

		/// <summary>
		/// ID of getRangingNotifiers; this goes through the Java method, unlike the protected
		/// RangeNotifiers field accessor, which reads the field directly.
		/// </summary>
		static IntPtr id_getRangingNotifiers;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='RangingNotifiers']"
		public virtual global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> RangingNotifiers {
			[Register ("getRangingNotifiers", "()Ljava/util/Set;", "GetGetRangingNotifiersHandler")]
			get {
				if (id_getRangingNotifiers == IntPtr.Zero)
					id_getRangingNotifiers = JNIEnv.GetMethodID (class_ref, "getRangingNotifiers", "()Ljava/util/Set;");
				// Wraps the Java Set as a JavaSet of IRangeNotifier that owns the reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IRangeNotifier>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getRangingNotifiers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaSet<global::AltBeaconOrg.BoundBeacon.IRangeNotifier>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRangingNotifiers", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// IDs for the static getRegionExitPeriod and setRegionExitPeriod methods.
		/// </summary>
		static IntPtr id_getRegionExitPeriod;
		static IntPtr id_setRegionExitPeriod_J;
		/// <summary>
		/// A static long property on class_ref; DefaultExitPeriod above is a separate const that
		/// this property does not read.
		/// </summary>
		public static unsafe long RegionExitPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRegionExitPeriod' and count(parameter)=0]"
			[Register ("getRegionExitPeriod", "()J", "GetGetRegionExitPeriodHandler")]
			get {
				if (id_getRegionExitPeriod == IntPtr.Zero)
					id_getRegionExitPeriod = JNIEnv.GetStaticMethodID (class_ref, "getRegionExitPeriod", "()J");
				// CallStaticLongMethod returns the Java long as a C# long.
				return JNIEnv.CallStaticLongMethod  (class_ref, id_getRegionExitPeriod);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionExitPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setRegionExitPeriod", "(J)V", "GetSetRegionExitPeriod_JHandler")]
			set {
				if (id_setRegionExitPeriod_J == IntPtr.Zero)
					id_setRegionExitPeriod_J = JNIEnv.GetStaticMethodID (class_ref, "setRegionExitPeriod", "(J)V");
				JValue* __args = stackalloc JValue [1];
				// The long is stored by value.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setRegionExitPeriod_J, __args);
			}
		}

		/// <summary>
		/// Callback delegate cache for isRegionStatePersistenceEnabled.
		/// </summary>
		static Delegate cb_isRegionStatePersistenceEnabled;
		static Delegate GetIsRegionStatePersistenceEnabledHandler ()
		{
			if (cb_isRegionStatePersistenceEnabled == null)
				cb_isRegionStatePersistenceEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRegionStatePersistenceEnabled);
			return cb_isRegionStatePersistenceEnabled;
		}

		static bool n_IsRegionStatePersistenceEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's property value to Java.
			return __this.RegionStatePersistenceEnabled;
		}

		static Delegate cb_setRegionStatePersistenceEnabled_Z;
		static Delegate GetSetRegionStatePersistenceEnabled_ZHandler ()
		{
			if (cb_setRegionStatePersistenceEnabled_Z == null)
				cb_setRegionStatePersistenceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegionStatePersistenceEnabled_Z);
			return cb_setRegionStatePersistenceEnabled_Z;
		}

		/// <summary>
		/// Passes enabled to the virtual setter so an override receives it.
		/// </summary>
		static void n_SetRegionStatePersistenceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegionStatePersistenceEnabled = enabled;
		}

		/// <summary>
		/// IDs of the Java getter isRegionStatePersistenceEnabled and the setter
		/// setRegionStatePersistenceEnabled.
		/// </summary>
		static IntPtr id_isRegionStatePersistenceEnabled;
		static IntPtr id_setRegionStatePersistenceEnabled_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='RegionStatePersistenceEnabled']"
		public virtual unsafe bool RegionStatePersistenceEnabled {
			[Register ("isRegionStatePersistenceEnabled", "()Z", "GetIsRegionStatePersistenceEnabledHandler")]
			get {
				if (id_isRegionStatePersistenceEnabled == IntPtr.Zero)
					id_isRegionStatePersistenceEnabled = JNIEnv.GetMethodID (class_ref, "isRegionStatePersistenceEnabled", "()Z");
				// A virtual call for the exact type, a non-virtual call for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isRegionStatePersistenceEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRegionStatePersistenceEnabled", "()Z"));
			}
			[Register ("setRegionStatePersistenceEnabled", "(Z)V", "GetSetRegionStatePersistenceEnabled_ZHandler")]
			set {
				if (id_setRegionStatePersistenceEnabled_Z == IntPtr.Zero)
					id_setRegionStatePersistenceEnabled_Z = JNIEnv.GetMethodID (class_ref, "setRegionStatePersistenceEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is stored by value in the argument slot.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRegionStatePersistenceEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRegionStatePersistenceEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// IDs for the static getRssiFilterImplClass and setRssiFilterImplClass methods.
		/// </summary>
		static IntPtr id_getRssiFilterImplClass;
		static IntPtr id_setRssiFilterImplClass_Ljava_lang_Class_;
		/// <summary>
		/// A static property whose value is a Java Class object rather than an instance, passed and
		/// returned as Java.Lang.Class.
		/// </summary>
		public static unsafe global::Java.Lang.Class RssiFilterImplClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRssiFilterImplClass' and count(parameter)=0]"
			[Register ("getRssiFilterImplClass", "()Ljava/lang/Class;", "GetGetRssiFilterImplClassHandler")]
			get {
				if (id_getRssiFilterImplClass == IntPtr.Zero)
					id_getRssiFilterImplClass = JNIEnv.GetStaticMethodID (class_ref, "getRssiFilterImplClass", "()Ljava/lang/Class;");
				// GetObject wraps the returned Class reference and takes it over.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRssiFilterImplClass), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRssiFilterImplClass' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
			[Register ("setRssiFilterImplClass", "(Ljava/lang/Class;)V", "GetSetRssiFilterImplClass_Ljava_lang_Class_Handler")]
			set {
				if (id_setRssiFilterImplClass_Ljava_lang_Class_ == IntPtr.Zero)
					id_setRssiFilterImplClass_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "setRssiFilterImplClass", "(Ljava/lang/Class;)V");
				JValue* __args = stackalloc JValue [1];
				// The argument slot holds the handle of the Class wrapper.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setRssiFilterImplClass_Ljava_lang_Class_, __args);
				// Keeps the Class wrapper alive until the static call returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Callback delegate cache for getScheduledScanJobsEnabled.
		/// </summary>
		static Delegate cb_getScheduledScanJobsEnabled;
		static Delegate GetGetScheduledScanJobsEnabledHandler ()
		{
			if (cb_getScheduledScanJobsEnabled == null)
				cb_getScheduledScanJobsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetScheduledScanJobsEnabled);
			return cb_getScheduledScanJobsEnabled;
		}

		static bool n_GetScheduledScanJobsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's value to Java.
			return __this.ScheduledScanJobsEnabled;
		}

		/// <summary>
		/// ID of getScheduledScanJobsEnabled; the property is read-only here, and writing goes
		/// through SetEnableScheduledScanJobs below, a separate method with a different Java name.
		/// </summary>
		static IntPtr id_getScheduledScanJobsEnabled;
		// Metadata.xml XPath property reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/property[@name='ScheduledScanJobsEnabled']"
		public virtual bool ScheduledScanJobsEnabled {
			[Register ("getScheduledScanJobsEnabled", "()Z", "GetGetScheduledScanJobsEnabledHandler")]
			get {
				if (id_getScheduledScanJobsEnabled == IntPtr.Zero)
					id_getScheduledScanJobsEnabled = JNIEnv.GetMethodID (class_ref, "getScheduledScanJobsEnabled", "()Z");
				// A virtual call for the exact type, a non-virtual call for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getScheduledScanJobsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScheduledScanJobsEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate cache for addMonitorNotifier.
		/// </summary>
		static Delegate cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		static Delegate GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		/// <summary>
		/// Runs when Java calls addMonitorNotifier on the peer of a C# subclass.
		/// </summary>
		static void n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The notifier reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override handles the notifier.
			__this.AddMonitorNotifier (notifier);
		}

		/// <summary>
		/// ID of addMonitorNotifier, which takes a MonitorNotifier.
		/// </summary>
		static IntPtr id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe void AddMonitorNotifier (global::AltBeaconOrg.BoundBeacon.IMonitorNotifier notifier)
		{
			if (id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == IntPtr.Zero)
				id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNIEnv.GetMethodID (class_ref, "addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument slot holds the notifier's Java handle.
			__args [0] = new JValue (notifier);
			// Dispatch by runtime type keeps a base call from an override from re-entering it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V"), __args);
			// Keeps notifier alive until the Java call has returned.
			GC.KeepAlive (notifier);
		}

		/// <summary>
		/// Callback delegate cache for addRangeNotifier.
		/// </summary>
		static Delegate cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		static Delegate GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		static void n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java caller's notifier with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.AddRangeNotifier (notifier);
		}

		/// <summary>
		/// ID of addRangeNotifier, which takes a RangeNotifier.
		/// </summary>
		static IntPtr id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe void AddRangeNotifier (global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier)
		{
			if (id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == IntPtr.Zero)
				id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNIEnv.GetMethodID (class_ref, "addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notifier);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V"), __args);
			// Keeps notifier alive until the Java call has returned.
			GC.KeepAlive (notifier);
		}

		/// <summary>
		/// Callback delegate cache for applySettings, a void Java method with no arguments.
		/// </summary>
		static Delegate cb_applySettings;
		static Delegate GetApplySettingsHandler ()
		{
			if (cb_applySettings == null)
				cb_applySettings = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ApplySettings);
			return cb_applySettings;
		}

		static void n_ApplySettings (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's ApplySettings when Java calls applySettings on its peer.
			__this.ApplySettings ();
		}

		/// <summary>
		/// ID of applySettings.
		/// </summary>
		static IntPtr id_applySettings;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='applySettings' and count(parameter)=0]"
		[Register ("applySettings", "()V", "GetApplySettingsHandler")]
		public virtual void ApplySettings ()
		{
			if (id_applySettings == IntPtr.Zero)
				id_applySettings = JNIEnv.GetMethodID (class_ref, "applySettings", "()V");
			// With no arguments, no stack slots are allocated; the call still splits by runtime
			// type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applySettings);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applySettings", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for bind.
		/// </summary>
		static Delegate cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		static Delegate GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		static void n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The consumer reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Bind (consumer);
		}

		/// <summary>
		/// ID of bind, which takes a BeaconConsumer.
		/// </summary>
		static IntPtr id_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		public virtual unsafe void Bind (global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer)
		{
			if (id_bind_Lorg_altbeacon_beacon_BeaconConsumer_ == IntPtr.Zero)
				id_bind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNIEnv.GetMethodID (class_ref, "bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument slot holds the consumer's Java handle.
			__args [0] = new JValue (consumer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_bind_Lorg_altbeacon_beacon_BeaconConsumer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V"), __args);
			// Keeps consumer alive until the Java call returns.
			GC.KeepAlive (consumer);
		}

		/// <summary>
		/// Callback delegate cache for checkAvailability.
		/// </summary>
		static Delegate cb_checkAvailability;
		static Delegate GetCheckAvailabilityHandler ()
		{
			if (cb_checkAvailability == null)
				cb_checkAvailability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckAvailability);
			return cb_checkAvailability;
		}

		static bool n_CheckAvailability (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's result to Java as a boolean.
			return __this.CheckAvailability ();
		}

		/// <summary>
		/// ID of checkAvailability.
		/// </summary>
		static IntPtr id_checkAvailability;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkAvailability' and count(parameter)=0]"
		[Register ("checkAvailability", "()Z", "GetCheckAvailabilityHandler")]
		public virtual bool CheckAvailability ()
		{
			if (id_checkAvailability == IntPtr.Zero)
				id_checkAvailability = JNIEnv.GetMethodID (class_ref, "checkAvailability", "()Z");
			// Returns the Java boolean for the exact type or, for subclasses, from a non-virtual
			// call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_checkAvailability);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkAvailability", "()Z"));
		}

		static Delegate cb_checkIfMainProcess;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the protected CheckIfMainProcess, so Java can reach a
		/// subclass override.
		/// </summary>
		static Delegate GetCheckIfMainProcessHandler ()
		{
			if (cb_checkIfMainProcess == null)
				cb_checkIfMainProcess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckIfMainProcess);
			return cb_checkIfMainProcess;
		}

		static void n_CheckIfMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's CheckIfMainProcess for the Java caller.
			__this.CheckIfMainProcess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID of checkIfMainProcess; the method is protected and virtual, so only subclasses call
		/// or override it.
		/// </summary>
		static IntPtr id_checkIfMainProcess;
						// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkIfMainProcess' and count(parameter)=0]"
		[Register ("checkIfMainProcess", "()V", "GetCheckIfMainProcessHandler")]
		protected virtual unsafe void CheckIfMainProcess ()
		{
			if (id_checkIfMainProcess == IntPtr.Zero)
				id_checkIfMainProcess = JNIEnv.GetMethodID (class_ref, "checkIfMainProcess", "()V");
			// A virtual call for the exact type, a non-virtual call for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_checkIfMainProcess);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkIfMainProcess", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for disableForegroundServiceScanning.
		/// </summary>
		static Delegate cb_disableForegroundServiceScanning;
		static Delegate GetDisableForegroundServiceScanningHandler ()
		{
			if (cb_disableForegroundServiceScanning == null)
				cb_disableForegroundServiceScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableForegroundServiceScanning);
			return cb_disableForegroundServiceScanning;
		}

		static void n_DisableForegroundServiceScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's override for the Java caller.
			__this.DisableForegroundServiceScanning ();
		}

		/// <summary>
		/// ID of disableForegroundServiceScanning.
		/// </summary>
		static IntPtr id_disableForegroundServiceScanning;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='disableForegroundServiceScanning' and count(parameter)=0]"
		[Register ("disableForegroundServiceScanning", "()V", "GetDisableForegroundServiceScanningHandler")]
		public virtual void DisableForegroundServiceScanning ()
		{
			if (id_disableForegroundServiceScanning == IntPtr.Zero)
				id_disableForegroundServiceScanning = JNIEnv.GetMethodID (class_ref, "disableForegroundServiceScanning", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_disableForegroundServiceScanning);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableForegroundServiceScanning", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for enableForegroundServiceScanning; its delegate type carries
		/// an IntPtr and an int for the two Java parameters.
		/// </summary>
		static Delegate cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
		static Delegate GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler ()
		{
			if (cb_enableForegroundServiceScanning_Landroid_app_Notification_I == null)
				cb_enableForegroundServiceScanning_Landroid_app_Notification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_EnableForegroundServiceScanning_Landroid_app_Notification_I);
			return cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
		}

		/// <summary>
		/// Java passes the notification as a reference and the id as an int.
		/// </summary>
		static void n_EnableForegroundServiceScanning_Landroid_app_Notification_I (IntPtr jnienv, IntPtr native__this, IntPtr native_notification, int notificationId)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The notification is wrapped with DoNotTransfer, and notificationId needs no
			// conversion.
			global::Android.App.Notification notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer);
			__this.EnableForegroundServiceScanning (notification, notificationId);
		}

		/// <summary>
		/// ID of enableForegroundServiceScanning(Notification, int).
		/// </summary>
		static IntPtr id_enableForegroundServiceScanning_Landroid_app_Notification_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='enableForegroundServiceScanning' and count(parameter)=2 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='int']]"
		[Register ("enableForegroundServiceScanning", "(Landroid/app/Notification;I)V", "GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler")]
		public virtual unsafe void EnableForegroundServiceScanning (global::Android.App.Notification notification, int notificationId)
		{
			if (id_enableForegroundServiceScanning_Landroid_app_Notification_I == IntPtr.Zero)
				id_enableForegroundServiceScanning_Landroid_app_Notification_I = JNIEnv.GetMethodID (class_ref, "enableForegroundServiceScanning", "(Landroid/app/Notification;I)V");
			// Two stack slots in Java parameter order, notification first and notificationId
			// second; the order must match the "(Landroid/app/Notification;I)V" signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (notification);
			__args [1] = new JValue (notificationId);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableForegroundServiceScanning_Landroid_app_Notification_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableForegroundServiceScanning", "(Landroid/app/Notification;I)V"), __args);
			// Only notification is kept alive, because the int was copied by value.
			GC.KeepAlive (notification);
		}

		/// <summary>
		/// ID of the static getInstanceForApplication; its Register connector is empty because a
		/// static Java method cannot be overridden from a subclass.
		/// </summary>
		static IntPtr id_getInstanceForApplication_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.BeaconManager GetInstanceForApplication (global::Android.Content.Context context)
		{
			if (id_getInstanceForApplication_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstanceForApplication_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;");
			JValue* __args = stackalloc JValue [1];
			// The argument slot holds the context's Java handle.
			__args [0] = new JValue (context);
			// GetObject with TransferLocalRef returns a C# wrapper for the Java BeaconManager
			// returned by the static method, creating one through the protected (IntPtr,
			// JniHandleOwnership) constructor when none is bound yet; no Java constructor is run
			// from C# here.
			var __rm = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstanceForApplication_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			// The result is held in __rm, so context can be kept alive past the call before the
			// method returns.
			global::System.GC.KeepAlive (context);
			return __rm;
		}

		/// <summary>
		/// Callback delegate cache for isBound; its delegate returns bool.
		/// </summary>
		static Delegate cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
		static Delegate GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		static bool n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The consumer reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsBound (consumer);
			return __ret;
		}

		/// <summary>
		/// ID of isBound, which takes a BeaconConsumer.
		/// </summary>
		static IntPtr id_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isBound' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("isBound", "(Lorg/altbeacon/beacon/BeaconConsumer;)Z", "GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		public virtual unsafe bool IsBound (global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer)
		{
			if (id_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ == IntPtr.Zero)
				id_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ = JNIEnv.GetMethodID (class_ref, "isBound", "(Lorg/altbeacon/beacon/BeaconConsumer;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (consumer);
			// __rm holds the result, so the KeepAlive below runs after the call but before the
			// return.
			bool __rm;
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_isBound_Lorg_altbeacon_beacon_BeaconConsumer_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBound", "(Lorg/altbeacon/beacon/BeaconConsumer;)Z"), __args);
			// Keeps consumer alive until the Java call has finished.
			global::System.GC.KeepAlive (consumer);
			return __rm;
		}

		/// <summary>
		/// Callback delegate cache for removeAllMonitorNotifiers.
		/// </summary>
		static Delegate cb_removeAllMonitorNotifiers;
		static Delegate GetRemoveAllMonitorNotifiersHandler ()
		{
			if (cb_removeAllMonitorNotifiers == null)
				cb_removeAllMonitorNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllMonitorNotifiers);
			return cb_removeAllMonitorNotifiers;
		}

		static void n_RemoveAllMonitorNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllMonitorNotifiers ();
		}

		/// <summary>
		/// ID of removeAllMonitorNotifiers, which takes no arguments.
		/// </summary>
		static IntPtr id_removeAllMonitorNotifiers;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllMonitorNotifiers' and count(parameter)=0]"
		[Register ("removeAllMonitorNotifiers", "()V", "GetRemoveAllMonitorNotifiersHandler")]
		public virtual void RemoveAllMonitorNotifiers ()
		{
			if (id_removeAllMonitorNotifiers == IntPtr.Zero)
				id_removeAllMonitorNotifiers = JNIEnv.GetMethodID (class_ref, "removeAllMonitorNotifiers", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeAllMonitorNotifiers);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAllMonitorNotifiers", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for removeAllRangeNotifiers.
		/// </summary>
		static Delegate cb_removeAllRangeNotifiers;
		static Delegate GetRemoveAllRangeNotifiersHandler ()
		{
			if (cb_removeAllRangeNotifiers == null)
				cb_removeAllRangeNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllRangeNotifiers);
			return cb_removeAllRangeNotifiers;
		}

		static void n_RemoveAllRangeNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllRangeNotifiers ();
		}

		/// <summary>
		/// ID of removeAllRangeNotifiers, which takes no arguments.
		/// </summary>
		static IntPtr id_removeAllRangeNotifiers;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllRangeNotifiers' and count(parameter)=0]"
		[Register ("removeAllRangeNotifiers", "()V", "GetRemoveAllRangeNotifiersHandler")]
		public virtual void RemoveAllRangeNotifiers ()
		{
			if (id_removeAllRangeNotifiers == IntPtr.Zero)
				id_removeAllRangeNotifiers = JNIEnv.GetMethodID (class_ref, "removeAllRangeNotifiers", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeAllRangeNotifiers);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAllRangeNotifiers", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for removeMonitorNotifier; its delegate returns bool because the
		/// Java method does.
		/// </summary>
		static Delegate cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		static Delegate GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		static bool n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Returns the override's result to Java as the method result.
			bool __ret = __this.RemoveMonitorNotifier (notifier);
			return __ret;
		}

		/// <summary>
		/// ID of removeMonitorNotifier, whose "Z" return yields a bool.
		/// </summary>
		static IntPtr id_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("removeMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z", "GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe bool RemoveMonitorNotifier (global::AltBeaconOrg.BoundBeacon.IMonitorNotifier notifier)
		{
			if (id_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == IntPtr.Zero)
				id_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNIEnv.GetMethodID (class_ref, "removeMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notifier);
			// The result is captured before KeepAlive so that KeepAlive runs after the Java call.
			bool __rm;
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z"), __args);
			// Keeps notifier alive until the Java call has returned.
			global::System.GC.KeepAlive (notifier);
			return __rm;
		}

		/// <summary>
		/// Callback delegate cache for removeRangeNotifier, with a bool result.
		/// </summary>
		static Delegate cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		static Delegate GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		static bool n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// Returns the override's result to Java.
			bool __ret = __this.RemoveRangeNotifier (notifier);
			return __ret;
		}

		/// <summary>
		/// ID of removeRangeNotifier.
		/// </summary>
		static IntPtr id_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("removeRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)Z", "GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe bool RemoveRangeNotifier (global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier)
		{
			if (id_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == IntPtr.Zero)
				id_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNIEnv.GetMethodID (class_ref, "removeRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notifier);
			// The result is captured before KeepAlive, as in RemoveMonitorNotifier.
			bool __rm;
			if (GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod  (Handle, id_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)Z"), __args);
			global::System.GC.KeepAlive (notifier);
			return __rm;
		}

		/// <summary>
		/// Callback delegate cache for requestStateForRegion.
		/// </summary>
		static Delegate cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
		static Delegate GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_);
			return cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The region reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.RequestStateForRegion (region);
		}

		/// <summary>
		/// ID of requestStateForRegion, which takes a Region.
		/// </summary>
		static IntPtr id_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='requestStateForRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("requestStateForRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RequestStateForRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_requestStateForRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_requestStateForRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "requestStateForRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_requestStateForRegion_Lorg_altbeacon_beacon_Region_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestStateForRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			// Keeps region alive until the Java call returns.
			GC.KeepAlive (region);
		}

		/// <summary>
		/// Callback delegate cache for setEnableScheduledScanJobs.
		/// </summary>
		static Delegate cb_setEnableScheduledScanJobs_Z;
		static Delegate GetSetEnableScheduledScanJobs_ZHandler ()
		{
			if (cb_setEnableScheduledScanJobs_Z == null)
				cb_setEnableScheduledScanJobs_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnableScheduledScanJobs_Z);
			return cb_setEnableScheduledScanJobs_Z;
		}

		static void n_SetEnableScheduledScanJobs_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's boolean to the subclass's method.
			__this.SetEnableScheduledScanJobs (enabled);
		}

		/// <summary>
		/// ID of setEnableScheduledScanJobs, the write counterpart of the read-only
		/// ScheduledScanJobsEnabled property.
		/// </summary>
		static IntPtr id_setEnableScheduledScanJobs_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setEnableScheduledScanJobs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableScheduledScanJobs", "(Z)V", "GetSetEnableScheduledScanJobs_ZHandler")]
		public virtual unsafe void SetEnableScheduledScanJobs (bool enabled)
		{
			if (id_setEnableScheduledScanJobs_Z == IntPtr.Zero)
				id_setEnableScheduledScanJobs_Z = JNIEnv.GetMethodID (class_ref, "setEnableScheduledScanJobs", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is stored by value.
			__args [0] = new JValue (enabled);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setEnableScheduledScanJobs_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableScheduledScanJobs", "(Z)V"), __args);
		}

		/// <summary>
		/// Callback delegate cache for setMaxTrackingAge.
		/// </summary>
		static Delegate cb_setMaxTrackingAge_I;
		static Delegate GetSetMaxTrackingAge_IHandler ()
		{
			if (cb_setMaxTrackingAge_I == null)
				cb_setMaxTrackingAge_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxTrackingAge_I);
			return cb_setMaxTrackingAge_I;
		}

		static void n_SetMaxTrackingAge_I (IntPtr jnienv, IntPtr native__this, int maxTrackingAge)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's int to the subclass's method unchanged.
			__this.SetMaxTrackingAge (maxTrackingAge);
		}

		/// <summary>
		/// ID of setMaxTrackingAge, which takes an int.
		/// </summary>
		static IntPtr id_setMaxTrackingAge_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setMaxTrackingAge' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxTrackingAge", "(I)V", "GetSetMaxTrackingAge_IHandler")]
		public virtual unsafe void SetMaxTrackingAge (int maxTrackingAge)
		{
			if (id_setMaxTrackingAge_I == IntPtr.Zero)
				id_setMaxTrackingAge_I = JNIEnv.GetMethodID (class_ref, "setMaxTrackingAge", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is stored by value, with no range check on the C# side.
			__args [0] = new JValue (maxTrackingAge);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxTrackingAge_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTrackingAge", "(I)V"), __args);
		}

		/// <summary>
		/// Callback delegate cache for setScannerInSameProcess.
		/// </summary>
		static Delegate cb_setScannerInSameProcess_Z;
		static Delegate GetSetScannerInSameProcess_ZHandler ()
		{
			if (cb_setScannerInSameProcess_Z == null)
				cb_setScannerInSameProcess_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScannerInSameProcess_Z);
			return cb_setScannerInSameProcess_Z;
		}

		static void n_SetScannerInSameProcess_Z (IntPtr jnienv, IntPtr native__this, bool isScanner)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes isScanner to the subclass's method.
			__this.SetScannerInSameProcess (isScanner);
		}

		/// <summary>
		/// ID of setScannerInSameProcess.
		/// </summary>
		static IntPtr id_setScannerInSameProcess_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setScannerInSameProcess' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScannerInSameProcess", "(Z)V", "GetSetScannerInSameProcess_ZHandler")]
		public virtual unsafe void SetScannerInSameProcess (bool isScanner)
		{
			if (id_setScannerInSameProcess_Z == IntPtr.Zero)
				id_setScannerInSameProcess_Z = JNIEnv.GetMethodID (class_ref, "setScannerInSameProcess", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isScanner);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScannerInSameProcess_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScannerInSameProcess", "(Z)V"), __args);
		}

		/// <summary>
		/// ID of the static setUseTrackingCache; its Register connector is empty because a static
		/// Java method has no override to call back into.
		/// </summary>
		static IntPtr id_setUseTrackingCache_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setUseTrackingCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUseTrackingCache", "(Z)V", "")]
		public static unsafe void SetUseTrackingCache (bool useTrackingCache)
		{
			if (id_setUseTrackingCache_Z == IntPtr.Zero)
				id_setUseTrackingCache_Z = JNIEnv.GetStaticMethodID (class_ref, "setUseTrackingCache", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (useTrackingCache);
			// A static call on class_ref with the bool in the argument slot.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setUseTrackingCache_Z, __args);
		}

		/// <summary>
		/// Callback delegate cache for startMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		static Delegate GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The region reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoringBeaconsInRegion (region);
		}

		/// <summary>
		/// ID of startMonitoringBeaconsInRegion, which takes a Region.
		/// </summary>
		static IntPtr id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			// Keeps region alive until the Java call returns.
			GC.KeepAlive (region);
		}

		/// <summary>
		/// Callback delegate cache for startRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		static Delegate GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The region is wrapped with DoNotTransfer, since Java owns the reference.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeaconsInRegion (region);
		}

		/// <summary>
		/// ID of startRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			// Keeps region alive through the Java call.
			GC.KeepAlive (region);
		}

		/// <summary>
		/// Callback delegate cache for stopMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		static Delegate GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java caller's region with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoringBeaconsInRegion (region);
		}

		/// <summary>
		/// ID of stopMonitoringBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			// Keeps region alive through the Java call.
			GC.KeepAlive (region);
		}

		/// <summary>
		/// Callback delegate cache for stopRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		static Delegate GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java caller's region with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeaconsInRegion (region);
		}

		/// <summary>
		/// ID of stopRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			// Keeps region alive through the Java call.
			GC.KeepAlive (region);
		}

		static Delegate cb_syncSettingsToService;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the protected SyncSettingsToService, so Java can
		/// reach a subclass override.
		/// </summary>
		static Delegate GetSyncSettingsToServiceHandler ()
		{
			if (cb_syncSettingsToService == null)
				cb_syncSettingsToService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SyncSettingsToService);
			return cb_syncSettingsToService;
		}

		static void n_SyncSettingsToService (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's SyncSettingsToService for the Java caller.
			__this.SyncSettingsToService ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID of syncSettingsToService; the method is protected and virtual, so only subclasses
		/// call or override it.
		/// </summary>
		static IntPtr id_syncSettingsToService;
						// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='syncSettingsToService' and count(parameter)=0]"
		[Register ("syncSettingsToService", "()V", "GetSyncSettingsToServiceHandler")]
		protected virtual void SyncSettingsToService ()
		{
			if (id_syncSettingsToService == IntPtr.Zero)
				id_syncSettingsToService = JNIEnv.GetMethodID (class_ref, "syncSettingsToService", "()V");
			// A virtual call for the exact type, a non-virtual call for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_syncSettingsToService);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "syncSettingsToService", "()V"));
		}

		/// <summary>
		/// Callback delegate cache for unbind.
		/// </summary>
		static Delegate cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
		static Delegate GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		static void n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The consumer reference belongs to the Java caller and is wrapped with DoNotTransfer.
			global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Unbind (consumer);
		}

		/// <summary>
		/// ID of unbind, which takes a BeaconConsumer.
		/// </summary>
		static IntPtr id_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='unbind' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("unbind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler")]
		public virtual unsafe void Unbind (global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer)
		{
			if (id_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ == IntPtr.Zero)
				id_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNIEnv.GetMethodID (class_ref, "unbind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (consumer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unbind_Lorg_altbeacon_beacon_BeaconConsumer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unbind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V"), __args);
			// Keeps consumer alive until the Java call returns.
			GC.KeepAlive (consumer);
		}

		/// <summary>
		/// Callback delegate cache for updateScanPeriods.
		/// </summary>
		static Delegate cb_updateScanPeriods;
		static Delegate GetUpdateScanPeriodsHandler ()
		{
			if (cb_updateScanPeriods == null)
				cb_updateScanPeriods = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateScanPeriods);
			return cb_updateScanPeriods;
		}

		static void n_UpdateScanPeriods (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's UpdateScanPeriods for the Java caller.
			__this.UpdateScanPeriods ();
		}

		/// <summary>
		/// ID of updateScanPeriods, which takes no arguments.
		/// </summary>
		static IntPtr id_updateScanPeriods;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='updateScanPeriods' and count(parameter)=0]"
		[Register ("updateScanPeriods", "()V", "GetUpdateScanPeriodsHandler")]
		public virtual void UpdateScanPeriods ()
		{
			if (id_updateScanPeriods == IntPtr.Zero)
				id_updateScanPeriods = JNIEnv.GetMethodID (class_ref, "updateScanPeriods", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateScanPeriods);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateScanPeriods", "()V"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager$ServiceNotDeclaredException']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", DoNotGenerateAcw=true)]
		public class ServiceNotDeclaredException : global::Java.Lang.RuntimeException {
			/// <summary>
			/// Class handle for the nested Java class BeaconManager$ServiceNotDeclaredException;
			/// new hides the inherited members of the same name, so lookups here use this class and
			/// not the base wrapper's class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested class through FindClass using its $-separated JNI name and
			/// caches the result in java_class_handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", ref java_class_handle);
				}
			}

			/// <summary>
			/// Tells the inherited members that compare runtime types which Java class to call
			/// non-virtually, as in BeaconManager.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ServiceNotDeclaredException); }
			}

			/// <summary>
			/// Wraps an existing Java exception object without creating a new one.
			/// </summary>
			protected ServiceNotDeclaredException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// ID of the Java constructor whose single parameter, as the signature shows, is a
			/// BeaconManager.
			/// </summary>
			static IntPtr id_ctor_Lorg_altbeacon_beacon_BeaconManager_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager.ServiceNotDeclaredException']/constructor[@name='BeaconManager.ServiceNotDeclaredException' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
			[Register (".ctor", "(Lorg/altbeacon/beacon/BeaconManager;)V", "")]
			public unsafe ServiceNotDeclaredException (global::AltBeaconOrg.BoundBeacon.BeaconManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java object is already bound, the body stops so a second one is not
				// created.
				if (Handle != IntPtr.Zero)
					return;

				JValue* __args = stackalloc JValue [1];
				// The argument slot holds the Java handle of the BeaconManager passed as __self.
				__args [0] = new JValue (__self);
				if (GetType () != typeof (ServiceNotDeclaredException)) {
					// Builds the signature from the JNI name of the runtime type's DeclaringType;
					// for a subclass nested directly inside BeaconManager, that name is
					// org/altbeacon/beacon/BeaconManager, giving
					// "(Lorg/altbeacon/beacon/BeaconManager;)V".
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The same signature string is rebuilt so that the allocation and constructor
					// steps match.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
					return;
				}

				// Only the exact exception type caches the constructor ID.
				if (id_ctor_Lorg_altbeacon_beacon_BeaconManager_ == IntPtr.Zero)
					id_ctor_Lorg_altbeacon_beacon_BeaconManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/altbeacon/beacon/BeaconManager;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_altbeacon_beacon_BeaconManager_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated and bound just above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_BeaconManager_, __args);
			}

		}
	}
}
#pragma warning restore 1591

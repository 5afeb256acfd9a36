/*
 * Exposes the Java class org/altbeacon/beacon/service/Stats and its nested class Stats$Sample to
 * C# through JNI. Each managed member looks up a JNI method or field ID once, keeps it in a static
 * field, and then calls into Java through JNIEnv. All state lives in the Java object behind
 * Handle, and the wrappers keep none of their own. Each overridable Java method also has a static
 * Get…Handler and n_… pair, named in its Register attribute, so Java calls can reach managed
 * overrides in C# subclasses. Stats$Sample is read and written only through its Java fields.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service
{
    /// <summary>
    /// Ties this type to the Java class by its JNI name. DoNotGenerateAcw tells the Android build
    /// not to produce a Java callable wrapper for it, because the Java class already exists in the
    /// bound library.
    /// </summary>
    [global::Android.Runtime.Register("org/altbeacon/beacon/service/Stats", DoNotGenerateAcw = true)]
    public class Stats : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the cached JNI class reference and stays zero until class_ref is first read. The
        /// new modifier hides the member of the same name inherited from Java.Lang.Object.
        /// </summary>
        internal static new IntPtr java_class_handle;

        /// <summary>
        /// JNIEnv.FindClass fills java_class_handle when it is still zero and returns that cached
        /// value on later reads, so every method ID lookup below works against the same class
        /// reference.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("org/altbeacon/beacon/service/Stats", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType decide dispatch in every instance member. When
        /// GetType() equals ThresholdType, the call uses Java virtual dispatch; otherwise it is
        /// made nonvirtually against ThresholdClass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Stats); }
        }

        /// <summary>
        /// Used when wrapping a Java object that already exists. transfer says whether this wrapper
        /// takes over the given reference (TransferLocalRef) or leaves it with the caller
        /// (DoNotTransfer).
        /// </summary>
        protected Stats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the isEnabled callback, created on the first call to
        /// GetIsEnabledHandler and reused afterwards.
        /// </summary>
        static Delegate cb_isEnabled;
#pragma warning disable 0169
        /// <summary>
        /// Nothing in C# calls this directly; it is named only as a string in the Register
        /// attribute on the Enabled getter. The runtime finds it by that name when it binds the
        /// Java method to managed code.
        /// </summary>
        static Delegate GetIsEnabledHandler ()
        {
            if (cb_isEnabled == null)
                cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
            return cb_isEnabled;
        }

        /// <summary>
        /// Java calls isEnabled through here when the managed peer may override Enabled.
        /// native__this is wrapped with DoNotTransfer because the reference belongs to the JNI
        /// call, and the virtual Enabled property then runs, reaching any override.
        /// </summary>
        static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Enabled;
        }
#pragma warning restore 0169

        static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetEnabled_ZHandler ()
        {
            if (cb_setEnabled_Z == null)
                cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
            return cb_setEnabled_Z;
        }

        /// <summary>
        /// Java's setEnabled lands here and assigns through the virtual Enabled setter, so a
        /// managed override of the setter receives the value.
        /// </summary>
        static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Enabled = enabled;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for isEnabled and setEnabled. Zero means the ID has not been looked up yet.
        /// </summary>
        static IntPtr id_isEnabled;
        static IntPtr id_setEnabled_Z;
        public unsafe virtual bool Enabled {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='isEnabled' and count(parameter)=0]"
            [Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
            get {
                // "()Z" is the JNI signature for no parameters and a boolean return.
                if (id_isEnabled == IntPtr.Zero)
                    id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
                // For an exact Stats, id_isEnabled is called virtually so any Java override runs.
                // For a C# subclass, a virtual call would go back through n_IsEnabled into the
                // managed override and re-enter it when that override calls base.Enabled. For that
                // case the Stats implementation is called nonvirtually on ThresholdClass, looking
                // up its method ID on each call.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_isEnabled);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
            set {
                // "(Z)V" takes one boolean and returns void, which matches the single JValue built
                // below.
                if (id_setEnabled_Z == IntPtr.Zero)
                    id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
                // The argument array lives on the stack only for the duration of this setter, so
                // nothing needs freeing. Its length must equal the parameter count in the
                // signature.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setEnabled_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
            }
        }

        /// <summary>
        /// Cached ID of the static getInstance method. Static methods are looked up with
        /// GetStaticMethodID rather than GetMethodID.
        /// </summary>
        static IntPtr id_getInstance;
        public static global::AltBeaconOrg.BoundBeacon.Service.Stats Instance {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='getInstance' and count(parameter)=0]"
            [Register ("getInstance", "()Lorg/altbeacon/beacon/service/Stats;", "GetGetInstanceHandler")]
            get {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lorg/altbeacon/beacon/service/Stats;");
                // The static call is made on class_ref with no receiver, so there is no virtual or
                // nonvirtual split. The returned local reference goes to the wrapper with
                // TransferLocalRef, so the wrapper releases it.
                return global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Stats> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSamples;
#pragma warning disable 0169
        static Delegate GetGetSamplesHandler ()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
            return cb_getSamples;
        }

        /// <summary>
        /// Java calls into a managed override of Samples through here. The managed IList is turned
        /// back into a JNI local reference so it can cross the boundary as the ArrayList that
        /// "()Ljava/util/ArrayList;" declares.
        /// </summary>
        static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.ToLocalJniHandle (__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// ID for getSamples, whose signature takes no arguments and returns a java.util.ArrayList.
        /// </summary>
        static IntPtr id_getSamples;
        public virtual unsafe global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample> Samples {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='getSamples' and count(parameter)=0]"
            [Register ("getSamples", "()Ljava/util/ArrayList;", "GetGetSamplesHandler")]
            get {
                if (id_getSamples == IntPtr.Zero)
                    id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/ArrayList;");
                // Both branches wrap the returned ArrayList as JavaList<Sample> with
                // TransferLocalRef. Each element is then seen as a Sample wrapper, and the list
                // wrapper owns the local reference from the call.
                if (GetType () == ThresholdType)
                    return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_clearSample;
#pragma warning disable 0169
        static Delegate GetClearSampleHandler ()
        {
            if (cb_clearSample == null)
                cb_clearSample = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSample);
            return cb_clearSample;
        }

        /// <summary>
        /// Forwards a Java call of clearSample to the virtual managed method, so a C# override
        /// runs.
        /// </summary>
        static void n_ClearSample (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearSample ();
        }
#pragma warning restore 0169

        static IntPtr id_clearSample;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='clearSample' and count(parameter)=0]"
        [Register ("clearSample", "()V", "GetClearSampleHandler")]
        public virtual unsafe void ClearSample ()
        {
            if (id_clearSample == IntPtr.Zero)
                id_clearSample = JNIEnv.GetMethodID (class_ref, "clearSample", "()V");
            // Same dispatch split as Enabled: virtual for an exact Stats, nonvirtual on
            // ThresholdClass for subclasses.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_clearSample);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSample", "()V"));
        }

        static Delegate cb_clearSamples;
#pragma warning disable 0169
        static Delegate GetClearSamplesHandler ()
        {
            if (cb_clearSamples == null)
                cb_clearSamples = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSamples);
            return cb_clearSamples;
        }

        static void n_ClearSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearSamples ();
        }
#pragma warning restore 0169

        static IntPtr id_clearSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='clearSamples' and count(parameter)=0]"
        [Register ("clearSamples", "()V", "GetClearSamplesHandler")]
        public virtual unsafe void ClearSamples ()
        {
            if (id_clearSamples == IntPtr.Zero)
                id_clearSamples = JNIEnv.GetMethodID (class_ref, "clearSamples", "()V");
            // clearSamples is a separate Java method from clearSample, with its own cached ID. The
            // two must not share ID fields.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_clearSamples);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSamples", "()V"));
        }

        static Delegate cb_log_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
        static Delegate GetLog_Lorg_altbeacon_beacon_Beacon_Handler ()
        {
            if (cb_log_Lorg_altbeacon_beacon_Beacon_ == null)
                cb_log_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Log_Lorg_altbeacon_beacon_Beacon_);
            return cb_log_Lorg_altbeacon_beacon_Beacon_;
        }

        /// <summary>
        /// Both the receiver and the beacon argument arrive as references owned by the JNI call, so
        /// both are wrapped with DoNotTransfer. The argument is resolved as the managed Beacon
        /// wrapper type.
        /// </summary>
        static void n_Log_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
            __this.Log (beacon);
        }
#pragma warning restore 0169

        static IntPtr id_log_Lorg_altbeacon_beacon_Beacon_;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='log' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
        [Register ("log", "(Lorg/altbeacon/beacon/Beacon;)V", "GetLog_Lorg_altbeacon_beacon_Beacon_Handler")]
        public virtual unsafe void Log (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
        {
            // "(Lorg/altbeacon/beacon/Beacon;)V" means one object parameter of class
            // org.altbeacon.beacon.Beacon and a void return.
            if (id_log_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
                id_log_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "log", "(Lorg/altbeacon/beacon/Beacon;)V");
            JValue* __args = stackalloc JValue [1];
            // A JValue built from a Java object wrapper carries that wrapper's handle, so Java
            // receives the beacon's own reference.
            __args [0] = new JValue (beacon);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_log_Lorg_altbeacon_beacon_Beacon_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "log", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
            // Keeps the beacon wrapper reachable until the JNI call has returned. Without it, the
            // garbage collector could collect the wrapper once its handle was copied into __args,
            // and the Java reference could be released while Java is still using it.
            global::System.GC.KeepAlive (beacon);
        }

        static Delegate cb_newSampleInterval;
#pragma warning disable 0169
        static Delegate GetNewSampleIntervalHandler ()
        {
            if (cb_newSampleInterval == null)
                cb_newSampleInterval = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NewSampleInterval);
            return cb_newSampleInterval;
        }

        /// <summary>
        /// Forwards Java's newSampleInterval call to the managed virtual method.
        /// </summary>
        static void n_NewSampleInterval (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NewSampleInterval ();
        }
#pragma warning restore 0169

        static IntPtr id_newSampleInterval;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='newSampleInterval' and count(parameter)=0]"
        [Register ("newSampleInterval", "()V", "GetNewSampleIntervalHandler")]
        public virtual unsafe void NewSampleInterval ()
        {
            // "()V" means no arguments and no return value.
            if (id_newSampleInterval == IntPtr.Zero)
                id_newSampleInterval = JNIEnv.GetMethodID (class_ref, "newSampleInterval", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_newSampleInterval);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "newSampleInterval", "()V"));
        }

        static Delegate cb_setHistoricalLoggingEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetHistoricalLoggingEnabled_ZHandler ()
        {
            if (cb_setHistoricalLoggingEnabled_Z == null)
                cb_setHistoricalLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHistoricalLoggingEnabled_Z);
            return cb_setHistoricalLoggingEnabled_Z;
        }

        /// <summary>
        /// The delegate's bool parameter receives the Java boolean, which is passed straight on to
        /// the managed virtual method.
        /// </summary>
        static void n_SetHistoricalLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetHistoricalLoggingEnabled (enabled);
        }
#pragma warning restore 0169

        static IntPtr id_setHistoricalLoggingEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setHistoricalLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setHistoricalLoggingEnabled", "(Z)V", "GetSetHistoricalLoggingEnabled_ZHandler")]
        public virtual unsafe void SetHistoricalLoggingEnabled (bool enabled)
        {
            if (id_setHistoricalLoggingEnabled_Z == IntPtr.Zero)
                id_setHistoricalLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setHistoricalLoggingEnabled", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (enabled);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setHistoricalLoggingEnabled_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHistoricalLoggingEnabled", "(Z)V"), __args);
        }

        static Delegate cb_setLoggingEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetLoggingEnabled_ZHandler ()
        {
            if (cb_setLoggingEnabled_Z == null)
                cb_setLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLoggingEnabled_Z);
            return cb_setLoggingEnabled_Z;
        }

        static void n_SetLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLoggingEnabled (enabled);
        }
#pragma warning restore 0169

        static IntPtr id_setLoggingEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setLoggingEnabled", "(Z)V", "GetSetLoggingEnabled_ZHandler")]
        public virtual unsafe void SetLoggingEnabled (bool enabled)
        {
            // Same shape as SetHistoricalLoggingEnabled, but bound to the separate
            // setLoggingEnabled method and its own ID.
            if (id_setLoggingEnabled_Z == IntPtr.Zero)
                id_setLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLoggingEnabled", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (enabled);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setLoggingEnabled_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoggingEnabled", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate for setSampleIntervalMillis. Its Java parameter is a long, so the delegate type
        /// takes long as its third argument.
        /// </summary>
        static Delegate cb_setSampleIntervalMillis_J;
#pragma warning disable 0169
        static Delegate GetSetSampleIntervalMillis_JHandler ()
        {
            if (cb_setSampleIntervalMillis_J == null)
                cb_setSampleIntervalMillis_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleIntervalMillis_J);
            return cb_setSampleIntervalMillis_J;
        }

        static void n_SetSampleIntervalMillis_J (IntPtr jnienv, IntPtr native__this, long interval)
        {
            var __this = global::Java.Lang.Object.GetObject<Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSampleIntervalMillis (interval);
        }
#pragma warning restore 0169

        static IntPtr id_setSampleIntervalMillis_J;
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setSampleIntervalMillis' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("setSampleIntervalMillis", "(J)V", "GetSetSampleIntervalMillis_JHandler")]
        public virtual unsafe void SetSampleIntervalMillis (long interval)
        {
            // In "(J)V", J is the JNI code for a 64-bit long, which matches the C# long interval.
            if (id_setSampleIntervalMillis_J == IntPtr.Zero)
                id_setSampleIntervalMillis_J = JNIEnv.GetMethodID (class_ref, "setSampleIntervalMillis", "(J)V");
            JValue* __args = stackalloc JValue [1];
            // JValue(long) stores the full 64-bit value. For example, 1100 is passed as 1100 with
            // no narrowing.
            __args [0] = new JValue (interval);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setSampleIntervalMillis_J, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleIntervalMillis", "(J)V"), __args);
        }

        /// <summary>
        /// Stats$Sample is the JNI name of the class Sample nested in Stats. Its properties map
        /// Java fields directly, so each get or set reads or writes the field on the object behind
        /// Handle without calling a Java method.
        /// </summary>
        [global::Android.Runtime.Register ("org/altbeacon/beacon/service/Stats$Sample", DoNotGenerateAcw = true)]
        public class Sample : global::Java.Lang.Object
        {
            /// <summary>
            /// Register names the Java field detectionCount. The "J" type code in the lookup marks
            /// it as a long.
            /// </summary>
            [Register ("detectionCount")]
            public long DetectionCount {
                get {
                    // The getter and setter share detectionCount_jfieldId, so whichever runs first
                    // fills it and the other reuses it.
                    if (detectionCount_jfieldId == IntPtr.Zero)
                        detectionCount_jfieldId = JNIEnv.GetFieldID (class_ref, "detectionCount", "J");
                    return JNIEnv.GetLongField (Handle, detectionCount_jfieldId);
                }
                set {
                    if (detectionCount_jfieldId == IntPtr.Zero)
                        detectionCount_jfieldId = JNIEnv.GetFieldID (class_ref, "detectionCount", "J");
                    JNIEnv.SetField (Handle, detectionCount_jfieldId, value);
                }
            }

            /// <summary>
            /// Cached field ID for detectionCount, zero until first access.
            /// </summary>
            static IntPtr detectionCount_jfieldId;

            [Register ("firstDetectionTime")]
            public global::Java.Util.Date FirstDetectionTime {
                get {
                    if (firstDetectionTime_jfieldId == IntPtr.Zero)
                        firstDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "firstDetectionTime", "Ljava/util/Date;");
                    // GetObjectField returns a new local reference to the stored Date.
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, firstDetectionTime_jfieldId);
                    // TransferLocalRef makes the returned Date wrapper own that local reference,
                    // so it is released through the wrapper instead of staying in the JNI frame.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (firstDetectionTime_jfieldId == IntPtr.Zero)
                        firstDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "firstDetectionTime", "Ljava/util/Date;");
                    // Turns the managed Date wrapper into a new local reference for SetField.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        JNIEnv.SetField (Handle, firstDetectionTime_jfieldId, native_value);
                    } finally {
                        // The local reference is deleted in finally, so it is freed even if
                        // SetField throws. The Java field holds its own reference to the Date, so
                        // deleting this one does not clear the field.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            static IntPtr firstDetectionTime_jfieldId;

            [Register ("lastDetectionTime")]
            public global::Java.Util.Date LastDetectionTime {
                get {
                    if (lastDetectionTime_jfieldId == IntPtr.Zero)
                        lastDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "lastDetectionTime", "Ljava/util/Date;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, lastDetectionTime_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (lastDetectionTime_jfieldId == IntPtr.Zero)
                        lastDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "lastDetectionTime", "Ljava/util/Date;");
                    // Same local-reference handling as FirstDetectionTime: create the reference,
                    // set the field, then always delete the reference.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        JNIEnv.SetField (Handle, lastDetectionTime_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            static IntPtr lastDetectionTime_jfieldId;

            /// <summary>
            /// Another long field, read and written with the "J" type code in the same lazy-ID
            /// pattern as DetectionCount.
            /// </summary>
            [Register ("maxMillisBetweenDetections")]
            public long MaxMillisBetweenDetections {
                get {
                    if (maxMillisBetweenDetections_jfieldId == IntPtr.Zero)
                        maxMillisBetweenDetections_jfieldId = JNIEnv.GetFieldID (class_ref, "maxMillisBetweenDetections", "J");
                    return JNIEnv.GetLongField (Handle, maxMillisBetweenDetections_jfieldId);
                }
                set {
                    if (maxMillisBetweenDetections_jfieldId == IntPtr.Zero)
                        maxMillisBetweenDetections_jfieldId = JNIEnv.GetFieldID (class_ref, "maxMillisBetweenDetections", "J");
                    JNIEnv.SetField (Handle, maxMillisBetweenDetections_jfieldId, value);
                }
            }

            static IntPtr maxMillisBetweenDetections_jfieldId;

            [Register ("sampleStartTime")]
            public global::Java.Util.Date SampleStartTime {
                get {
                    if (sampleStartTime_jfieldId == IntPtr.Zero)
                        sampleStartTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStartTime", "Ljava/util/Date;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, sampleStartTime_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (sampleStartTime_jfieldId == IntPtr.Zero)
                        sampleStartTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStartTime", "Ljava/util/Date;");
                    // Same create, set and delete sequence as the other Date fields, here for
                    // sampleStartTime.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        JNIEnv.SetField (Handle, sampleStartTime_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            static IntPtr sampleStartTime_jfieldId;

            [Register ("sampleStopTime")]
            public global::Java.Util.Date SampleStopTime {
                get {
                    if (sampleStopTime_jfieldId == IntPtr.Zero)
                        sampleStopTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStopTime", "Ljava/util/Date;");
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, sampleStopTime_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (sampleStopTime_jfieldId == IntPtr.Zero)
                        sampleStopTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStopTime", "Ljava/util/Date;");
                    // Same create, set and delete sequence again, for sampleStopTime.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        JNIEnv.SetField (Handle, sampleStopTime_jfieldId, native_value);
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            static IntPtr sampleStopTime_jfieldId;

            /// <summary>
            /// Sample keeps its own class handle, separate from the one in Stats, because it wraps
            /// a different Java class.
            /// </summary>
            internal static new IntPtr java_class_handle;

            internal static new IntPtr class_ref {
                get {
                    // In JNI class names, "$" separates a nested class from its outer class, here
                    // Sample inside Stats.
                    return JNIEnv.FindClass ("org/altbeacon/beacon/service/Stats$Sample", ref java_class_handle);
                }
            }

            /// <summary>
            /// These overrides point the threshold pair at Stats$Sample and Sample instead of the
            /// inherited values.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Sample); }
            }

            /// <summary>
            /// Used to wrap a Stats$Sample object that already exists in Java. transfer decides who
            /// owns the incoming reference.
            /// </summary>
            protected Sample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Register maps this constructor to the Java no-argument constructor "()V".
            /// </summary>
            [Register (".ctor", "()V", "")]
            public Sample () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base call passes IntPtr.Zero. If Handle is already set by the time this body
                // runs, a Java object already exists for this instance, so no second one is
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                // For a C# subclass of Sample, the Java object must be of that subclass's own Java
                // type. Creation therefore goes by GetType() and the "()V" signature instead of
                // class_ref, and the early return skips the Stats$Sample path.
                if (GetType () != typeof (Sample)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    // The Java object is allocated first, bound to this wrapper through SetHandle,
                    // and only then is its constructor run. Handle is therefore valid before the
                    // constructor finishes.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // id_ctor caches the ID of "<init>", the JNI name for a constructor.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Same allocate, bind and construct order as the subclass branch, here using
                // class_ref and the cached constructor ID.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            }

            /// <summary>
            /// Constructor method ID for Stats$Sample, zero until the first direct new Sample().
            /// </summary>
            static IntPtr id_ctor;
        }
    }
}

/*
 * Gives managed code a peer for the Java class
 * org/altbeacon/beacon/service/scanner/DistinctPacketDetector and forwards calls to its Java
 * methods isPacketDistinct, which takes a string and a byte array and returns a boolean, and
 * clearDetections. Calls from C# go through cached method IDs, with the usual choice between
 * virtual and nonvirtual dispatch. The n_ callbacks let Java reach managed overrides. In both
 * directions the byte array is copied back after the call, so changes made on the other side of
 * the JNI boundary become visible to the caller.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", DoNotGenerateAcw=true)]
	public partial class DistinctPacketDetector : global::Java.Lang.Object {

		/// <summary>
		/// Class handle cached by FindClass through the ref argument; it hides the inherited field
		/// of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method to pick virtual or nonvirtual dispatch.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (DistinctPacketDetector); }
		}

		/// <summary>
		/// Adopts an existing Java reference without running a Java constructor.
		/// </summary>
		protected DistinctPacketDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/constructor[@name='DistinctPacketDetector' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DistinctPacketDetector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java object already backs this instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {

						// A managed subclass is created from its own type and the "()V" signature
						// instead of from class_ref.
						if (GetType () != typeof (DistinctPacketDetector)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), __id),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, __id);
							return;
						}

						if (id_ctor == IntPtr.Zero)
							id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");

						// SetHandle takes over the local reference from StartCreateInstance, and
						// FinishCreateInstance then runs the Java constructor.
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to clearDetections, created on first request.
		/// </summary>
		static Delegate cb_clearDetections;
#pragma warning disable 0169
		static Delegate GetClearDetectionsHandler ()
		{
			if (cb_clearDetections == null)
				cb_clearDetections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearDetections);
			return cb_clearDetections;
		}

		/// <summary>
		/// Forwards a Java call of clearDetections to the managed peer's virtual method.
		/// </summary>
		static void n_ClearDetections (IntPtr jnienv, IntPtr native__this)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.DistinctPacketDetector __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearDetections ();
		}
#pragma warning restore 0169

		static IntPtr id_clearDetections;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='clearDetections' and count(parameter)=0]"
		[Register ("clearDetections", "()V", "GetClearDetectionsHandler")]
		public virtual void ClearDetections ()
		{
			if (id_clearDetections == IntPtr.Zero)
				id_clearDetections = JNIEnv.GetMethodID (class_ref, "clearDetections", "()V");

			// An exact instance calls virtually. A managed subclass calls the Java clearDetections
			// of this class nonvirtually, so a base call does not loop back into its override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearDetections);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearDetections", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls to isPacketDistinct.
		/// </summary>
		static Delegate cb_isPacketDistinct_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetIsPacketDistinct_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_isPacketDistinct_Ljava_lang_String_arrayB == null)
				cb_isPacketDistinct_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsPacketDistinct_Ljava_lang_String_arrayB);
			return cb_isPacketDistinct_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Runs when Java calls isPacketDistinct. The Java string and array become managed values
		/// without taking over Java's references, and the managed override runs on them. CopyArray
		/// then writes the managed bytes back into the Java array, so the Java caller sees the
		/// array as the override left it. A null array skips the write-back.
		/// </summary>
		static bool n_IsPacketDistinct_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_originMacAddress, IntPtr native_scanRecord)
		{
			AltBeaconOrg.BoundBeacon.Service.Scanner.DistinctPacketDetector __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string originMacAddress = JNIEnv.GetString (native_originMacAddress, JniHandleOwnership.DoNotTransfer);
			byte[] scanRecord = (byte[]) JNIEnv.GetArray (native_scanRecord, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.IsPacketDistinct (originMacAddress, scanRecord);
			if (scanRecord != null)
				JNIEnv.CopyArray (scanRecord, native_scanRecord);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPacketDistinct_Ljava_lang_String_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='isPacketDistinct' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("isPacketDistinct", "(Ljava/lang/String;[B)Z", "GetIsPacketDistinct_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe bool IsPacketDistinct (string originMacAddress, byte[] scanRecord)
		{
			// Method ID resolved on first call and cached.
			if (id_isPacketDistinct_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_isPacketDistinct_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "isPacketDistinct", "(Ljava/lang/String;[B)Z");
			// Both arguments become new JNI local references, which the finally block releases
			// after the call.
			IntPtr native_originMacAddress = JNIEnv.NewString (originMacAddress);
			IntPtr native_scanRecord = JNIEnv.NewArray (scanRecord);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_originMacAddress);
				__args [1] = new JValue (native_scanRecord);
				bool __ret;
				// Same dispatch rule as ClearDetections. The nonvirtual branch resolves its ID on
				// every call.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_isPacketDistinct_Ljava_lang_String_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPacketDistinct", "(Ljava/lang/String;[B)Z"), __args);
				return __ret;
			} finally {
				// The string reference is released. Java strings cannot change, so no copy back is
				// needed.
				JNIEnv.DeleteLocalRef (native_originMacAddress);
				if (scanRecord != null) {
					// Copies the Java array's contents into scanRecord, so changes made by the
					// Java method reach the managed caller.
					JNIEnv.CopyArray (native_scanRecord, scanRecord);
					JNIEnv.DeleteLocalRef (native_scanRecord);
				}
			// Keeps scanRecord reachable until the copy back has finished.
			GC.KeepAlive (scanRecord);
			}
		}

	}
}

/*
 * Binds the Java Beacon class and its nested Beacon$Builder for .NET. A caller makes a Builder,
 * chains setters that each return a Builder, then calls Build to get a wrapped Beacon. Every bound
 * method follows one path: on first use it fetches the JNI method ID and keeps it in its own
 * static field. It then turns the arguments into JValues, calls the Java method on Handle and
 * wraps the returned object. Beacon itself binds no methods, only its class lookup and the
 * wrapping constructor.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Beacon", DoNotGenerateAcw=true)]
	public partial class Beacon : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/Beacon$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder keeps its own handle, for the nested class Beacon$Builder.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The "$" is the JNI form of a nested class name; Beacon$Builder is the
					// Builder inside Beacon.
					return JNIEnv.FindClass ("org/altbeacon/beacon/Beacon$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
			/// .NET type this wrapper binds.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// JNI ID of the no-argument Java constructor; zero until the first plain Builder is
			/// created, then reused.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/constructor[@name='Beacon.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means a Java peer already exists for this object,
				// so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				// A .NET subclass of Builder gets an object of its own Java class, found from
				// GetType(), so its overrides can be reached from Java. Only a plain Builder uses
				// the cached constructor ID below.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The method ID is looked up lazily and only once; every later Builder reuses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation has two steps: StartCreateInstance produces the handle that is set
				// here, and FinishCreateInstance then runs the Java constructor on that same
				// object.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Cached JNI ID of build(); it stays zero until Build is first called.
			/// </summary>
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lorg/altbeacon/beacon/Beacon;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lorg/altbeacon/beacon/Beacon;");
				// TransferLocalRef hands the local reference that build returns to the new
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Each setter has its own cached method ID, keyed by name and signature, because IDs
			/// differ per method.
			/// </summary>
			static IntPtr id_setId1_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId1 (string id1)
			{
				if (id_setId1_Ljava_lang_String_ == IntPtr.Zero)
					id_setId1_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
				// The .NET string becomes a new Java string local reference. The finally deletes
				// it whether or not the call throws, so repeated calls do not fill the JNI local
				// reference table.
				IntPtr native_id1 = JNIEnv.NewString (id1);
				try {
					// The single argument goes in one stack-allocated JValue, which needs no
					// release.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_id1);
					// The returned Builder is wrapped, so calls can be chained, e.g. new
					// Builder().SetId1(a).SetId2(b).Build().
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId1_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_id1);
				}
			}

			static IntPtr id_setId2_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId2 (string id2)
			{
				// Same steps as SetId1, for the second identifier.
				if (id_setId2_Ljava_lang_String_ == IntPtr.Zero)
					id_setId2_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
				IntPtr native_id2 = JNIEnv.NewString (id2);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_id2);
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId2_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_id2);
				}
			}

			static IntPtr id_setId3_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId3 (string id3)
			{
				// Same steps as SetId1, for the third identifier.
				if (id_setId3_Ljava_lang_String_ == IntPtr.Zero)
					id_setId3_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
				IntPtr native_id3 = JNIEnv.NewString (id3);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_id3);
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId3_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_id3);
				}
			}

			static IntPtr id_setTxPower_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setTxPower' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetTxPower (int txPower)
			{
				if (id_setTxPower_I == IntPtr.Zero)
					id_setTxPower_I = JNIEnv.GetMethodID (class_ref, "setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
				// An int goes straight into the JValue and makes no local reference, so unlike the
				// string setters there is no try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (txPower);
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTxPower_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_setDataFields_Ljava_util_List_;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[Register ("setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetDataFields (global::System.Collections.Generic.IList<global::Java.Lang.Long> dataFields)
			{
				if (id_setDataFields_Ljava_util_List_ == IntPtr.Zero)
					id_setDataFields_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;");
				// ToLocalJniHandle turns the .NET list of Long into a java.util.List local
				// reference; the finally deletes it after the call.
				IntPtr native_dataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (dataFields);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_dataFields);
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDataFields_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_dataFields);
				}
			}

			static IntPtr id_setManufacturer_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setManufacturer' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "")]
			public unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetManufacturer (int manufacturer)
			{
				if (id_setManufacturer_I == IntPtr.Zero)
					id_setManufacturer_I = JNIEnv.GetMethodID (class_ref, "setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (manufacturer);
				// Same pattern as SetTxPower: a plain int argument and a chained Builder result.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setManufacturer_I, __args), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Beacon keeps a handle separate from Builder's, since each resolves a different Java
		/// class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/Beacon", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Beacon); }
		}

		/// <summary>
		/// Beacons are made by Beacon.Builder on the Java side and wrapped here.
		/// </summary>
		protected Beacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

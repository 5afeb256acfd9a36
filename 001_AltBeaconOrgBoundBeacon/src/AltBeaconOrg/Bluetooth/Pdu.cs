/*
 * Wraps the Java class org/altbeacon/bluetooth/Pdu so that C# code can create instances, read a
 * PDU's type, declared and actual length and start and end index, and call the static Parse over a
 * byte array. Each getter looks up its JNI method ID on first use, caches it in a static field,
 * and then calls into Java. Each n_ method runs when Java calls a getter on an object backed by a
 * C# subclass, and forwards to the virtual C# property. The class handle from class_ref is shared
 * by every lookup, so it must resolve before any method ID is fetched.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.Bluetooth {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/Pdu", DoNotGenerateAcw=true)]
	public partial class Pdu : global::Java.Lang.Object {
		
		/// <summary>
		/// Filled in by FindClass on first access of class_ref and reused after that, so the class
		/// lookup happens once for all members.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/bluetooth/Pdu", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base object compares its runtime type with ThresholdType; if a C# subclass is in
		/// use, getters call into ThresholdClass without virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Pdu); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected Pdu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		static Delegate cb_getActualLength;
		static IntPtr id_getActualLength;
		static Delegate cb_getDeclaredLength;
		static IntPtr id_getDeclaredLength;
		static Delegate cb_getEndIndex;
		static IntPtr id_getEndIndex;
		static Delegate cb_getStartIndex;
		static IntPtr id_getStartIndex;
		static Delegate cb_getType;
		static IntPtr id_getType;
		static IntPtr id_parse_arrayBI;
		[Register ("GATT_SERVICE_UUID_PDU_TYPE")]
		public const sbyte GattServiceUuidPduType = (sbyte) 22;

		[Register ("MANUFACTURER_DATA_PDU_TYPE")]
		public const sbyte ManufacturerDataPduType = (sbyte) -1;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/constructor[@name='Pdu' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Pdu () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists, for example when Java created
			// the object and C# is only wrapping it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass needs its own Java peer class, so the instance is created from the
				// managed type instead of from the fixed Pdu constructor ID.
				if (GetType () != typeof (Pdu)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and then reused for every later plain Pdu
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Builds the Java-to-C# delegate on first request and keeps it in a static field, so one
		/// delegate per method stays alive while Java may still call it. The other Get...Handler
		/// methods follow the same pattern.
		/// </summary>
		static Delegate GetGetActualLengthHandler ()
		{
			if (cb_getActualLength == null)
				cb_getActualLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetActualLength);
			return cb_getActualLength;
		}

		/// <summary>
		/// Entry point when Java calls getActualLength on a subclassed object. It wraps the native
		/// this pointer without taking ownership and reads the virtual property, so a C# override
		/// runs. The other n_ methods work the same way.
		/// </summary>
		static int n_GetActualLength (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActualLength;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getActualLength' and count(parameter)=0]"
		public virtual unsafe int ActualLength {
			[Register ("getActualLength", "()I", "GetGetActualLengthHandler")]
			get {
				const string __id = "getActualLength.()I";
				
				if (id_getActualLength == IntPtr.Zero)
					id_getActualLength = JNIEnv.GetMethodID (class_ref, "getActualLength", "()I");
				try {
					// If the runtime type is Pdu itself, a normal virtual Java call is enough.
					// Otherwise the call is non-virtual on the Java Pdu class, so a C# override
					// that calls base reaches the Java code and does not loop back into itself
					// through Java dispatch. For example, a subclass MyPdu takes the second
					// branch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getActualLength);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActualLength", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetDeclaredLengthHandler ()
		{
			if (cb_getDeclaredLength == null)
				cb_getDeclaredLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDeclaredLength);
			return cb_getDeclaredLength;
		}

		static int n_GetDeclaredLength (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeclaredLength;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getDeclaredLength' and count(parameter)=0]"
		public virtual unsafe int DeclaredLength {
			[Register ("getDeclaredLength", "()I", "GetGetDeclaredLengthHandler")]
			get {
				const string __id = "getDeclaredLength.()I";
				
				if (id_getDeclaredLength == IntPtr.Zero)
					id_getDeclaredLength = JNIEnv.GetMethodID (class_ref, "getDeclaredLength", "()I");
				try {
					// Same dispatch choice as ActualLength, applied to getDeclaredLength.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDeclaredLength);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeclaredLength", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetEndIndexHandler ()
		{
			if (cb_getEndIndex == null)
				cb_getEndIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEndIndex);
			return cb_getEndIndex;
		}

		static int n_GetEndIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EndIndex;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getEndIndex' and count(parameter)=0]"
		public virtual unsafe int EndIndex {
			[Register ("getEndIndex", "()I", "GetGetEndIndexHandler")]
			get {
				const string __id = "getEndIndex.()I";
				
				if (id_getEndIndex == IntPtr.Zero)
					id_getEndIndex = JNIEnv.GetMethodID (class_ref, "getEndIndex", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getEndIndex);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEndIndex", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetStartIndexHandler ()
		{
			if (cb_getStartIndex == null)
				cb_getStartIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStartIndex);
			return cb_getStartIndex;
		}

		static int n_GetStartIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartIndex;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getStartIndex' and count(parameter)=0]"
		public virtual unsafe int StartIndex {
			[Register ("getStartIndex", "()I", "GetGetStartIndexHandler")]
			get {
				const string __id = "getStartIndex.()I";
				
				if (id_getStartIndex == IntPtr.Zero)
					id_getStartIndex = JNIEnv.GetMethodID (class_ref, "getStartIndex", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStartIndex);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartIndex", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetType);
			return cb_getType;
		}

		static sbyte n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe sbyte Type {
			[Register ("getType", "()B", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()B";
				
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()B");
				try {
					// Type returns a signed byte. It can be compared with GattServiceUuidPduType
					// or ManufacturerDataPduType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallByteMethod  (Handle, id_getType);
					else
						return JNIEnv.CallNonvirtualByteMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()B"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;", "")]
		public static unsafe global::AltBeaconOrg.Bluetooth.Pdu Parse (byte[] bytes, int startIndex)
		{
			if (id_parse_arrayBI == IntPtr.Zero)
				id_parse_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;");
			// Copies the managed bytes into a new Java byte array, because Java cannot read the C#
			// array directly.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_bytes);
				__args [1] = new JValue (startIndex);
				// TransferLocalRef lets the returned wrapper take over the local reference
				// returned by the static call.
				var __rm = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// When bytes is not null, any changes Java made to its copy are written back into
				// the caller's array, and the local array reference is then released. This runs
				// even if the call throws.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps bytes reachable until the copy-back above has finished.
				GC.KeepAlive (bytes);
			}
		}
		
	}
}

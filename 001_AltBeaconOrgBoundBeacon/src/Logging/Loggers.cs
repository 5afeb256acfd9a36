/*
 * Exposes the Java class org.altbeacon.beacon.logging.Loggers to C# through JNI. Each public
 * static method looks up and caches the method ID of a no-argument Java static method, then calls
 * it on the class. It wraps the returned Java Logger as an ILogger. The class handle and every
 * method ID are cached in static fields, so only the first call of each pays for the lookup.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Logging
{
	[global::Android.Runtime.Register ("org/altbeacon/beacon/logging/Loggers", DoNotGenerateAcw=true)]
	public  sealed class Loggers : global::Java.Lang.Object {
		/// <summary>
		/// Passed by ref to JNIEnv.FindClass, which fills it on first access to class_ref so later
		/// accesses reuse the found class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/logging/Loggers", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the bound Java class to the Java.Lang.Object base, paired with ThresholdType
		/// below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Loggers); }
		}

		/// <summary>
		/// Each method ID starts as IntPtr.Zero and is set by the first call of its matching
		/// method.
		/// </summary>
		static IntPtr id_empty;
		static IntPtr id_infoLogger;
		 static IntPtr id_verboseLogger;
		static IntPtr id_warningLogger;

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether this wrapper takes
		/// over ownership of that handle.
		/// </summary>
		internal Loggers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='Loggers']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Lorg/altbeacon/beacon/logging/Logger;", "")]
		public static global::AltBeaconOrg.BoundBeacon.Logging.ILogger Empty ()
		{
			// The signature string must match the Java method exactly (no parameters, returns
			// Logger), or the lookup fails.
			if (id_empty == IntPtr.Zero)
				id_empty = JNIEnv.GetStaticMethodID (class_ref, "empty", "()Lorg/altbeacon/beacon/logging/Logger;");
			// TransferLocalRef hands the local reference from the call to GetObject, which takes
			// ownership of it while building the ILogger wrapper.
			return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Logging.ILogger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_empty), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='Loggers']/method[@name='infoLogger' and count(parameter)=0]"
		[Register ("infoLogger", "()Lorg/altbeacon/beacon/logging/Logger;", "")]
		public static global::AltBeaconOrg.BoundBeacon.Logging.ILogger InfoLogger ()
		{
			if (id_infoLogger == IntPtr.Zero)
				id_infoLogger = JNIEnv.GetStaticMethodID (class_ref, "infoLogger", "()Lorg/altbeacon/beacon/logging/Logger;");
			// Same lookup-then-call pattern as Empty, using the infoLogger ID.
			return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Logging.ILogger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_infoLogger), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='Loggers']/method[@name='verboseLogger' and count(parameter)=0]"
		[Register ("verboseLogger", "()Lorg/altbeacon/beacon/logging/Logger;", "")]
		public static global::AltBeaconOrg.BoundBeacon.Logging.ILogger VerboseLogger ()
		{
			if (id_verboseLogger == IntPtr.Zero)
				id_verboseLogger = JNIEnv.GetStaticMethodID (class_ref, "verboseLogger", "()Lorg/altbeacon/beacon/logging/Logger;");
			// Same pattern, using the verboseLogger ID.
			return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Logging.ILogger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_verboseLogger), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='Loggers']/method[@name='warningLogger' and count(parameter)=0]"
		[Register ("warningLogger", "()Lorg/altbeacon/beacon/logging/Logger;", "")]
		public static global::AltBeaconOrg.BoundBeacon.Logging.ILogger WarningLogger ()
		{
			if (id_warningLogger == IntPtr.Zero)
				id_warningLogger = JNIEnv.GetStaticMethodID (class_ref, "warningLogger", "()Lorg/altbeacon/beacon/logging/Logger;");
			// Same pattern, using the warningLogger ID.
			return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Logging.ILogger> (JNIEnv.CallStaticObjectMethod  (class_ref, id_warningLogger), JniHandleOwnership.TransferLocalRef);
		}

	}
}

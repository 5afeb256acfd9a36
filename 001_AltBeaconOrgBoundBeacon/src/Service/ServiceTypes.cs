/*
 * Wraps three Java classes of the beacon service package, Callback, ExtraDataBeaconTracker and
 * MonitoringStatus, so .NET can hold their instances. None binds a method or public constructor.
 * Each only resolves its Java class and lets the runtime wrap Java objects that already exist.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/Callback", DoNotGenerateAcw=true)]
	public partial class Callback : global::Java.Lang.Object {
		/// <summary>
		/// Each class has its own static handle, because each resolves a different Java class name
		/// and they must not share one.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/Callback", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Callback); }
		}

		/// <summary>
		/// Reached only by the runtime when a Java Callback passes into .NET; transfer says how the
		/// JNI reference is treated.
		/// </summary>
		protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", DoNotGenerateAcw=true)]
	public partial class ExtraDataBeaconTracker : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtraDataBeaconTracker); }
		}

		/// <summary>
		/// As for Callback: ExtraDataBeaconTracker objects come only from Java and are wrapped
		/// here.
		/// </summary>
		protected ExtraDataBeaconTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/MonitoringStatus", DoNotGenerateAcw=true)]
	public partial class MonitoringStatus : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/MonitoringStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonitoringStatus); }
		}

		/// <summary>
		/// MonitoringStatus likewise has no public constructor, so instances come only from Java.
		/// </summary>
		protected MonitoringStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

// Stands in for Mono.Android's Android.Runtime basics (JValue, JniHandleOwnership, IJavaObject,
// RegisterAttribute, GeneratedEnumAttribute, JNINativeWrapper, ResourceIdManager).
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	// One JNI argument: a primitive or an object handle, in eight bytes as jvalue is.
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { j = value ? 1 : 0; }
		public JValue (sbyte value) : this () { j = value; }
		public JValue (char value) : this () { j = value; }
		public JValue (short value) : this () { j = value; }
		public JValue (int value) : this () { j = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute {
	}

	public static class JNINativeWrapper {
		// Mono.Android wraps the delegate so an exception is raised in Java; here Java calls
		// nothing back, so the delegate is used as it is.
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}

	public static class ResourceIdManager {
		static bool updated;

		// Once, as on Android: the app's Resource class (the one made with an UpdateIdValues)
		// gives the libraries' ids the app's own values.
		public static void UpdateIdValues ()
		{
			if (updated)
				return;
			updated = true;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				assembly.GetType (assembly.GetName ().Name + ".Resource")?.GetMethod ("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke (null, null);
		}
	}
}

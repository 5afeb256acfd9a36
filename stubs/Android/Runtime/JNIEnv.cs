// Stands in for Mono.Android's Android.Runtime.JNIEnv and the Java VM behind it: a small VM that
// keeps Java objects, strings and arrays by handle. A setX(v) call and a getX()/isX() call on the
// same object round-trip v, fields and static fields round-trip, the AltBeacon classes the app
// calls (Beacon.Builder, BeaconParser, BeaconTransmitter) and the boxed values behave, and any other
// call is kept in the object's call list and answered with Java's default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	public static class JNIEnv {

		internal sealed class JObject {
			public string Class;
			public object Value;                        // a string's text, an array, a class's name, a collection
			public object[] CtorArgs = new object [0];
			public readonly Dictionary<string, object> Props = new Dictionary<string, object> ();
			public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
			public readonly List<string> Calls = new List<string> ();
			public IJavaObject Peer;
		}

		sealed class Member {
			public string Name, Signature;
			public string Key;                          // "class.name", as behaviours are keyed
			public string Return;                       // the signature's return type
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, JObject> objects = new Dictionary<IntPtr, JObject> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, Member> members = new Dictionary<IntPtr, Member> ();
		static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr> ();
		static readonly List<IntPtr> advertising = new List<IntPtr> ();
		static long next = 0x1000;

		delegate object Behaviour (IntPtr self, JObject obj, object[] args);

		// What the Java classes that the app relies on do beyond the setter/getter rule.
		static readonly Dictionary<string, Behaviour> behaviours = new Dictionary<string, Behaviour> {
			["java/lang/Long.longValue"] = (h, o, a) => o.CtorArgs [0],
			["java/lang/Boolean.booleanValue"] = (h, o, a) => o.CtorArgs [0],
			["java/util/Date.getTime"] = (h, o, a) => o.CtorArgs [0],
			["org/altbeacon/beacon/Beacon$Builder.build"] = (h, o, a) => {
				IntPtr beacon = NewObject ("org/altbeacon/beacon/Beacon", null);
				foreach (var p in o.Props)
					objects [beacon].Props [p.Key] = p.Value;
				return beacon;
			},
			["org/altbeacon/beacon/BeaconTransmitter.startAdvertising"] = (h, o, a) => {
				if (a.Length > 0)
					o.Props ["Beacon"] = a [0];
				if (!o.Props.TryGetValue ("Beacon", out object beacon) || (IntPtr) beacon == IntPtr.Zero)
					throw new InvalidOperationException ("startAdvertising needs a beacon, given here or by setBeacon");
				// Advertising counts as started at once and never fails here; AltBeacon starts it
				// asynchronously and reports success or failure through its callback.
				o.Props ["Started"] = true;
				if (!advertising.Contains (h))
					advertising.Add (h);
				return null;
			},
			["org/altbeacon/beacon/BeaconTransmitter.stopAdvertising"] = (h, o, a) => {
				o.Props ["Started"] = false;
				advertising.Remove (h);
				return null;
			},
			["org/altbeacon/beacon/BeaconManager.getInstanceForApplication"] = (h, o, a) => Singleton (o, "sInstance", "org/altbeacon/beacon/BeaconManager"),
			["org/altbeacon/beacon/service/Stats.getInstance"] = (h, o, a) => Singleton (o, "INSTANCE", "org/altbeacon/beacon/service/Stats"),
			// One advertising data structure: its length byte, its type byte, then its data up to
			// the end of the structure or of the packet.
			["org/altbeacon/bluetooth/Pdu.parse"] = (h, o, a) => {
				var bytes = (sbyte[]) (Array) Get ((IntPtr) a [0]).Value;
				int start = (int) a [1];
				if (bytes.Length - start < 2 || bytes [start] <= 0)
					return IntPtr.Zero;
				IntPtr pdu = NewObject ("org/altbeacon/bluetooth/Pdu", null);
				var props = objects [pdu].Props;
				props ["DeclaredLength"] = (int) bytes [start];
				props ["Type"] = bytes [start + 1];
				props ["StartIndex"] = start + 2;
				props ["EndIndex"] = Math.Min (start + bytes [start], bytes.Length - 1);
				props ["ActualLength"] = (int) props ["EndIndex"] - start - 1;
				return pdu;
			},
		};

		static IntPtr Singleton (JObject klass, string field, string className)
		{
			if (!klass.Fields.TryGetValue (field, out object instance) || (IntPtr) instance == IntPtr.Zero)
				klass.Fields [field] = instance = NewObject (className, null);
			return (IntPtr) instance;
		}

		// The phone's Bluetooth advertiser: one line per beacon being advertised, its identifiers
		// and the layout it is sent in.
		public static IList<string> Advertising {
			get {
				lock (gate)
					return advertising.Select (Advert).ToList ();
			}
		}

		static string Advert (IntPtr transmitter)
		{
			JObject t = Get (transmitter);
			JObject beacon = Get ((IntPtr) Prop (t, "Beacon"));
			var parser = (IntPtr) (Prop (t, "BeaconParser") ?? t.CtorArgs.ElementAtOrDefault (1) ?? IntPtr.Zero);
			string layout = parser == IntPtr.Zero ? null : GetString ((IntPtr) (Prop (Get (parser), "BeaconLayout") ?? IntPtr.Zero), JniHandleOwnership.DoNotTransfer);
			var ids = new [] { "Id1", "Id2", "Id3" }.Select (id => Prop (beacon, id)).OfType<IntPtr> ().Select (s => GetString (s, JniHandleOwnership.DoNotTransfer));
			return string.Join (" ", ids) + " txPower=" + Prop (beacon, "TxPower") + " layout=" + layout;
		}

		// The calls an object got that the VM answered only with Java's default.
		public static IList<string> GetCalls (IntPtr handle)
		{
			lock (gate)
				return Get (handle).Calls.ToList ();
		}

		static object Prop (JObject o, string name)
		{
			o.Props.TryGetValue (name, out object v);
			return v;
		}

		static JObject Get (IntPtr handle)
		{
			lock (gate) {
				if (!objects.TryGetValue (handle, out JObject o))
					throw new ArgumentException ("No Java object has the handle 0x" + handle.ToString ("x"), nameof (handle));
				return o;
			}
		}

		static IntPtr NewObject (string className, object value)
		{
			lock (gate) {
				IntPtr h = new IntPtr (++next);
				objects [h] = new JObject { Class = className, Value = value };
				return h;
			}
		}

		// Peers

		internal static void AddPeer (IntPtr handle, IJavaObject peer)
		{
			lock (gate) {
				JObject o = Get (handle);
				if (o.Peer == null)
					o.Peer = peer;
			}
		}

		internal static void RemovePeer (IntPtr handle, IJavaObject peer)
		{
			lock (gate) {
				if (objects.TryGetValue (handle, out JObject o) && o.Peer == peer)
					o.Peer = null;
			}
		}

		// The peer of a Java object, or a new one made through the type's (IntPtr,
		// JniHandleOwnership) constructor; an interface or abstract class through its Invoker.
		internal static IJavaObject GetPeer (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				IJavaObject peer = Get (handle).Peer;
				if (type.IsInstanceOfType (peer))
					return peer;
			}
			Type make = type.IsInterface || type.IsAbstract ? type.Assembly.GetType (type.FullName + "Invoker", true) : type;
			return (IJavaObject) Activator.CreateInstance (make, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		internal static string Describe (IntPtr handle)
		{
			JObject o = Get (handle);
			return o.Value is string s ? s : o.Class.Replace ('/', '.') + "@" + handle.ToString ("x");
		}

		internal static object ValueOf (IntPtr handle)
		{
			return Get (handle).Value;
		}

		internal static IntPtr NewValue (string className, object value)
		{
			FindClass (className);
			return NewObject (className, value);
		}

		// Classes and members

		public static IntPtr FindClass (string classname)
		{
			lock (gate) {
				// Any name yields a class here, where the real FindClass throws for a class the VM
				// cannot find.
				if (!classes.TryGetValue (classname, out IntPtr h))
					classes [classname] = h = NewObject ("java/lang/Class", classname);
				return h;
			}
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr FindClass (Type type)
		{
			return FindClass (GetJniName (type));
		}

		internal static string ClassName (IntPtr jclass)
		{
			return (string) Get (jclass).Value;
		}

		// The bound Java name, or for a managed type the name its Java callable wrapper gets.
		public static string GetJniName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			return (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + type.Name;
		}

		static IntPtr MemberID (IntPtr kls, string name, string sig)
		{
			string klass = ClassName (kls);
			string key = klass + "." + name + sig;
			lock (gate) {
				if (!memberIds.TryGetValue (key, out IntPtr id)) {
					memberIds [key] = id = new IntPtr (++next);
					members [id] = new Member { Name = name, Signature = sig, Key = klass + "." + name, Return = sig.Substring (sig.IndexOf (')') + 1) };
				}
				return id;
			}
		}

		/// <summary>
		/// Ids are made for any name and signature; the real lookups throw when the class has no
		/// such member.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberID (kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MemberID (kls, name, signature);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => MemberID (kls, name, signature);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => MemberID (kls, name, signature);

		// Signatures and arguments

		static List<string> ParameterTypes (string sig)
		{
			var list = new List<string> ();
			int i = 1;
			while (sig [i] != ')') {
				int start = i;
				while (sig [i] == '[')
					i++;
				i = sig [i] == 'L' ? sig.IndexOf (';', i) + 1 : i + 1;
				list.Add (sig.Substring (start, i - start));
			}
			return list;
		}

		static unsafe object[] Args (string sig, JValue* args)
		{
			return ParameterTypes (sig).Select ((t, i) => FromJValue (t, args [i])).ToArray ();
		}

		static object FromJValue (string type, JValue v)
		{
			switch (type [0]) {
			case 'Z': return v.j != 0;
			case 'B': return (sbyte) v.j;
			case 'C': return (char) v.j;
			case 'S': return (short) v.j;
			case 'I': return (int) v.j;
			case 'J': return v.j;
			case 'F': return v.f;
			case 'D': return v.d;
			default: return v.l;
			}
		}

		static object Default (string type)
		{
			return type [0] == 'V' ? null : FromJValue (type, new JValue ());
		}

		// Objects

		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			// No Java constructor runs: StartCreateInstance only makes an empty object and
			// FinishCreateInstance only records the arguments in CtorArgs, where Mono.Android
			// allocates the object and then calls its constructor.
			return NewObject (ClassName (jclass), null);
		}

		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return NewObject (ClassName (jclass), null);
		}

		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			return NewValue (GetJniName (type), null);
		}

		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return NewValue (GetJniName (type), null);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			lock (gate)
				Get (instance).CtorArgs = Args (members [constructorId].Signature, constructorParameters);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			fixed (JValue* args = constructorParameters)
				FinishCreateInstance (instance, jclass, constructorId, args);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			Get (instance).CtorArgs = Args (jniCtorSignature, constructorParameters);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			fixed (JValue* args = constructorParameters)
				FinishCreateInstance (instance, jniCtorSignature, args);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			// The peer's own handle is returned, not a new local reference as in Mono.Android.
			return value == null ? IntPtr.Zero : value.Handle;
		}

		// A reference is only a name for the object here: the object stays in the table for
		// whoever else holds it, as Java keeps what is still reachable.
		public static void DeleteLocalRef (IntPtr jobject)
		{
		}

		// Strings and arrays

		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : NewValue ("java/lang/String", text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			// The ownership argument is ignored, so the string object stays in the table even for
			// TransferLocalRef, which Mono.Android deletes.
			return value == IntPtr.Zero ? null : (string) Get (value).Value;
		}

		public static IntPtr NewArray (byte[] array)
		{
			return array == null ? IntPtr.Zero : NewValue ("[B", array.Clone ());
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			// element_type and ownership are ignored: the copy keeps the managed type it was
			// stored with, where Mono.Android builds an element_type array from the Java array.
			return array_ptr == IntPtr.Zero ? null : (Array) ((Array) Get (array_ptr).Value).Clone ();
		}

		public static void CopyArray (IntPtr src, byte[] dest)
		{
			Array.Copy ((Array) Get (src).Value, dest, dest.Length);
		}

		public static void CopyArray (byte[] src, IntPtr dest)
		{
			Array.Copy (src, (Array) Get (dest).Value, src.Length);
		}

		// Calls

		static unsafe object Call (IntPtr self, IntPtr jmethod, JValue* args)
		{
			lock (gate) {
				Member m = members [jmethod];
				JObject o = Get (self);
				object[] a = Args (m.Signature, args);
				string ret = m.Return;
				if (behaviours.TryGetValue (m.Key, out Behaviour b))
					return b (self, o, a);
				// A setter runs no Java code here, so the real setter's checks and side effects,
				// such as throwing on a rejected value, never happen.
				if (m.Name.Length > 3 && m.Name.StartsWith ("set") && a.Length == 1) {
					o.Props [m.Name.Substring (3)] = a [0];
					// A builder's setter answers the builder itself.
					return ret == "L" + o.Class + ";" ? self : Default (ret);
				}
				string prop = a.Length != 0 ? null : m.Name.StartsWith ("get") ? m.Name.Substring (3) : m.Name.StartsWith ("is") ? m.Name.Substring (2) : null;
				if (prop != null && o.Props.TryGetValue (prop, out object v))
					return v;
				o.Calls.Add (m.Name + m.Signature);
				return Default (ret);
			}
		}

		static unsafe object Call (IntPtr self, IntPtr jmethod, JValue[] args)
		{
			fixed (JValue* p = args)
				return Call (self, jmethod, p);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call (jobject, jmethod, parms);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) Call (jobject, jmethod, parms);
		public static unsafe sbyte CallByteMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToSByte (Call (jobject, jmethod, parms));
		public static sbyte CallByteMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToSByte (Call (jobject, jmethod, parms));
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32 (Call (jobject, jmethod, parms));
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToInt32 (Call (jobject, jmethod, parms));
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt64 (Call (jobject, jmethod, parms));
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Convert.ToInt64 (Call (jobject, jmethod, parms));
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call (jobject, jmethod, parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (IntPtr) Call (jobject, jmethod, parms);

		// The VM keeps one implementation per method, so a nonvirtual call runs the same one.
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (jobject, jmethod, parms);
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallBooleanMethod (jobject, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallBooleanMethod (jobject, jmethod, parms);
		public static unsafe sbyte CallNonvirtualByteMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallByteMethod (jobject, jmethod, parms);
		public static sbyte CallNonvirtualByteMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallByteMethod (jobject, jmethod, parms);
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallIntMethod (jobject, jmethod, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallIntMethod (jobject, jmethod, parms);
		public static unsafe long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallLongMethod (jobject, jmethod, parms);
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallLongMethod (jobject, jmethod, parms);
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallObjectMethod (jobject, jmethod, parms);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObjectMethod (jobject, jmethod, parms);

		// A static method runs on the class object, so static setters and getters round-trip too.
		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jclass, jmethod, parms);
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (jclass, jmethod, parms);
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallBooleanMethod (jclass, jmethod, parms);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallBooleanMethod (jclass, jmethod, parms);
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallIntMethod (jclass, jmethod, parms);
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallIntMethod (jclass, jmethod, parms);
		public static unsafe long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallLongMethod (jclass, jmethod, parms);
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallLongMethod (jclass, jmethod, parms);
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallObjectMethod (jclass, jmethod, parms);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObjectMethod (jclass, jmethod, parms);

		// Fields; a static field lives on the class object

		static object GetField (IntPtr target, IntPtr jfieldID)
		{
			lock (gate) {
				Member f = members [jfieldID];
				return Get (target).Fields.TryGetValue (f.Name, out object v) ? v : Default (f.Signature);
			}
		}

		static void SetField (IntPtr target, IntPtr jfieldID, object value)
		{
			lock (gate)
				Get (target).Fields [members [jfieldID].Name] = value;
		}

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => (IntPtr) GetField (jobject, jfieldID);
		public static long GetLongField (IntPtr jobject, IntPtr jfieldID) => Convert.ToInt64 (GetField (jobject, jfieldID));
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => SetField (jobject, jfieldID, (object) val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) => SetField (jobject, jfieldID, (object) val);
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) => Convert.ToInt32 (GetField (jclass, jfieldID));
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => (IntPtr) GetField (jclass, jfieldID);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) => SetField (jclass, jfieldID, (object) val);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => SetField (jclass, jfieldID, (object) val);
	}
}

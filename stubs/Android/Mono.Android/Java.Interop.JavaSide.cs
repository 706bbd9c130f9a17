// Stands in for the Android host (Mono.Android): the Java side of JNI as a tiny object model, not a JVM.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Java.Interop
{
	/// <summary>A Java-side object: its JNI class name, its value (string, array, list, map, set, boxed
	/// primitive) or its fields, and the managed peer that wraps it.</summary>
	public sealed class JavaSideObject
	{
		public JavaSideObject (string className, object value = null) { ClassName = className; Value = value; }
		public string ClassName { get; }
		public object Value { get; set; }
		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();
		/// <summary>For a java/lang/Class object: the JNI name of the class it stands for.</summary>
		public string NamedClass { get; internal set; }
		internal Java.Lang.Object Peer;
		/// <summary>Made by managed code (a managed subclass or implementor): Java sees the managed object.</summary>
		internal bool ManagedBorn;
	}

	/// <summary>A Java-side method: self is null for static methods and fields.</summary>
	public delegate object JavaMethod (JavaSideObject self, object[] args);

	/// <summary>
	/// Handles for the objects the managed side makes or gets, and the registry of Java-side classes by
	/// JNI name. A call to a registered method runs it; any other call returns the default of its type.
	/// Members are keyed as the bindings encode them: "name.(sig)ret", "&lt;init&gt;.(sig)V", "FIELD.type".
	/// </summary>
	public static class JavaSide
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, JavaSideObject> handles = new Dictionary<IntPtr, JavaSideObject> ();
		static readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod> ();
		static readonly Dictionary<string, string[]> supertypes = new Dictionary<string, string[]> ();
		static readonly Dictionary<string, JavaSideObject> classes = new Dictionary<string, JavaSideObject> ();
		static readonly List<KeyValuePair<string, string>> methodIds = new List<KeyValuePair<string, string>> ();
		static long next = 0x10000;

		/// <summary>The app's own Java classes are there from the start, as in its package.</summary>
		static JavaSide ()
		{
			SolretecJavaSide.Register ();
		}

		/// <summary>What the Java-side classes wrote to the log, in order.</summary>
		public static readonly List<string> Log = new List<string> ();

		public static void WriteLog (string tag, string message)
		{
			lock (gate)
				Log.Add (tag + ": " + message);
			Console.Error.WriteLine ("[" + tag + "] " + message);
		}

		/// <summary>Declares a Java-side class with the classes and interfaces it extends or implements.</summary>
		public static void Define (string className, params string[] superTypes)
		{
			lock (gate)
				supertypes [className] = superTypes;
		}

		public static void Register (string className, string member, JavaMethod method)
		{
			lock (gate)
				methods [className + "#" + member] = method;
		}

		/// <summary>The class object of a JNI class; its Fields hold the class's static state.</summary>
		public static JavaSideObject ClassObject (string className)
		{
			lock (gate) {
				if (!classes.TryGetValue (className, out var c))
					classes [className] = c = new JavaSideObject ("java/lang/Class") { NamedClass = className };
				return c;
			}
		}

		public static JavaSideObject New (string className) => new JavaSideObject (className);

		public static IntPtr NewHandle (JavaSideObject target)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = new IntPtr (++next);
				handles [h] = target;
				return h;
			}
		}

		public static JavaSideObject Resolve (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return handles.TryGetValue (handle, out var o) ? o : null;
		}

		public static void Delete (IntPtr handle)
		{
			lock (gate)
				handles.Remove (handle);
		}

		internal static int HandleCount { get { lock (gate) return handles.Count; } }

		public static bool IsInstanceOf (JavaSideObject obj, string className)
		{
			if (obj == null)
				return false;
			if (className == "java/lang/Object" || IsSubclass (obj.ClassName, className))
				return true;
			var peerType = obj.Peer?.GetType ();
			return peerType != null && RegisteredName (peerType) == className;
		}

		static bool IsSubclass (string cls, string super)
		{
			if (cls == super)
				return true;
			string[] s;
			lock (gate)
				if (!supertypes.TryGetValue (cls, out s))
					return false;
			return s.Any (x => IsSubclass (x, super));
		}

		/// <summary>The JNI name a managed type is registered under, or of its nearest registered base.</summary>
		public static string RegisteredName (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var r = t.GetCustomAttributes (typeof (Android.Runtime.RegisterAttribute), false).OfType<Android.Runtime.RegisterAttribute> ().FirstOrDefault ();
				if (r != null && r.Name.Contains ("/"))
					return r.Name;
			}
			return "java/lang/Object";
		}

		internal static IntPtr MethodId (string className, string name, string signature)
		{
			lock (gate) {
				methodIds.Add (new KeyValuePair<string, string> (className, name + "." + signature));
				return new IntPtr (methodIds.Count);
			}
		}

		internal static KeyValuePair<string, string> MethodOf (IntPtr id)
		{
			lock (gate)
				return methodIds [(int) id - 1];
		}

		static JavaMethod Find (string className, string member)
		{
			JavaMethod m;
			string[] s;
			lock (gate) {
				if (methods.TryGetValue (className + "#" + member, out m))
					return m;
				if (!supertypes.TryGetValue (className, out s))
					return null;
			}
			return s.Select (x => Find (x, member)).FirstOrDefault (x => x != null);
		}

		/// <summary>Runs a member on a Java-side object (or a static one when target is null): first by the
		/// object's own class, then by the class that declares it. Returns null when none is registered.</summary>
		public static object Invoke (string declaringClass, string member, JavaSideObject target, object[] args)
		{
			var m = (target != null && !target.ManagedBorn ? Find (target.ClassName, member) : null) ?? Find (declaringClass, member);
			if (m == null && target == null)
				lock (gate)
					return FieldValue (declaringClass, member);
			return m?.Invoke (target, args ?? new object [0]);
		}

		static object FieldValue (string declaringClass, string member)
		{
			var dot = member.IndexOf ('.');
			if (dot < 0 || member.IndexOf ('(') >= 0)
				return null;
			ClassObject (declaringClass).Fields.TryGetValue (member.Substring (0, dot), out var v);
			return v;
		}

		internal static void SetField (string declaringClass, string member, object value)
		{
			var m = Find (declaringClass, member + "=");
			if (m != null)
				m (null, new [] { value });
			else
				ClassObject (declaringClass).Fields [member.Split ('.') [0]] = value;
		}

		/// <summary>What the Java side sees behind a handle: the managed object for one made by managed
		/// code, the value of a string/array/collection/boxed primitive, else the Java-side object.</summary>
		public static object ToJava (IntPtr handle)
		{
			var o = Resolve (handle);
			if (o == null)
				return null;
			if (o.ManagedBorn && o.Peer != null)
				return o.Peer;
			return o.Value ?? o;
		}

		/// <summary>A new local handle for a value of the Java side.</summary>
		public static IntPtr FromJava (object value)
		{
			switch (value) {
			case null:
				return IntPtr.Zero;
			case JavaSideObject o:
				return NewHandle (o);
			case Java.Lang.Object peer:
				return NewHandle (Resolve (peer.Handle));
			case string s:
				return NewHandle (new JavaSideObject ("java/lang/String", s));
			case Array a:
				return NewHandle (new JavaSideObject ("[" + JniTypeOf (a.GetType ().GetElementType ()), a));
			case IDictionary d:
				return NewHandle (new JavaSideObject ("java/util/HashMap", d));
			case IList l:
				return NewHandle (new JavaSideObject ("java/util/ArrayList", l));
			case HashSet<object> hs:
				return NewHandle (new JavaSideObject ("java/util/HashSet", hs));
			case bool _:
				return NewHandle (new JavaSideObject ("java/lang/Boolean", value));
			case int _:
				return NewHandle (new JavaSideObject ("java/lang/Integer", value));
			case long _:
				return NewHandle (new JavaSideObject ("java/lang/Long", value));
			case double _:
				return NewHandle (new JavaSideObject ("java/lang/Double", value));
			default:
				return NewHandle (new JavaSideObject ("java/lang/Object", value));
			}
		}

		static string JniTypeOf (Type t)
		{
			if (t == typeof (string)) return "Ljava/lang/String;";
			if (t == typeof (byte) || t == typeof (sbyte)) return "B";
			if (t == typeof (int)) return "I";
			if (t == typeof (long)) return "J";
			if (t == typeof (bool)) return "Z";
			if (t == typeof (double)) return "D";
			if (t.IsArray) return "[" + JniTypeOf (t.GetElementType ());
			return "L" + RegisteredName (t) + ";";
		}

		/// <summary>A Java-side value (an element of a list, map or array) as a managed value of type t.</summary>
		public static object ToManaged (object value, Type t)
		{
			if (value == null || t.IsInstanceOfType (value))
				return value;
			if (value is JavaSideObject || value is Java.Lang.Object) {
				var h = FromJava (value);
				var get = typeof (Java.Lang.Object).GetMethod ("GetObject", new [] { typeof (IntPtr), typeof (Android.Runtime.JniHandleOwnership) }).MakeGenericMethod (t);
				return get.Invoke (null, new object [] { h, Android.Runtime.JniHandleOwnership.TransferLocalRef });
			}
			if (t.IsArray && value is Array a) {
				var r = Array.CreateInstance (t.GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++)
					r.SetValue (ToManaged (a.GetValue (i), t.GetElementType ()), i);
				return r;
			}
			return Convert.ChangeType (value, t);
		}

		/// <summary>A managed value as the Java side keeps it inside a collection or array.</summary>
		public static object ToJavaValue (object value)
		{
			switch (value) {
			case Java.Lang.Object o:
				return ToJava (o.Handle);
			case string[] sa:
				return sa.Clone ();
			default:
				return value;
			}
		}

		/// <summary>Reads the arguments a binding passes (JniArgumentValue or JValue, same layout) by the
		/// parameter types of the JNI signature in member.</summary>
		internal static unsafe object[] Arguments (string member, JniArgumentValue* args)
		{
			var kinds = ParameterKinds (member);
			var r = new object [kinds.Count];
			for (int i = 0; i < r.Length && args != null; i++) {
				var a = args [i];
				switch (kinds [i]) {
				case 'Z': r [i] = a.z; break;
				case 'B': r [i] = a.b; break;
				case 'C': r [i] = a.c; break;
				case 'S': r [i] = a.s; break;
				case 'I': r [i] = a.i; break;
				case 'J': r [i] = a.j; break;
				case 'F': r [i] = a.f; break;
				case 'D': r [i] = a.d; break;
				default: r [i] = ToJava (a.l); break;
				}
			}
			return r;
		}

		static List<char> ParameterKinds (string member)
		{
			var kinds = new List<char> ();
			int p = member.IndexOf ('(');
			if (p < 0)
				return kinds;
			for (int i = p + 1; i < member.Length && member [i] != ')'; i++) {
				var start = i;
				while (member [i] == '[')
					i++;
				if (member [i] == 'L')
					i = member.IndexOf (';', i);
				kinds.Add (i > start ? 'L' : member [start]);
			}
			return kinds;
		}
	}
}

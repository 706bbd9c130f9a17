// Stands in for the Android host (Mono.Android's Android.Runtime): JNIEnv, JValue, Register and the Java collections over JavaSide.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		/// <summary>
		/// The isInterface argument is ignored in this stub; Mono.Android passes it on to the
		/// JniPeerMembers base.
		/// </summary>
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>One JNI argument of the older calling style; the same layout as JniArgumentValue.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] JniArgumentValue value;
		public JValue (bool value) { this.value = new JniArgumentValue (value); }
		public JValue (int value) { this.value = new JniArgumentValue (value); }
		public JValue (long value) { this.value = new JniArgumentValue (value); }
		public JValue (double value) { this.value = new JniArgumentValue (value); }
		public JValue (IntPtr value) { this.value = new JniArgumentValue (value); }
		public JValue (IJavaObject value) { this.value = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle); }
	}

	public static class JNINativeWrapper
	{
		/// <summary>The n_* callbacks are called directly: there is no native frame to guard.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JavaSide.FromJava (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var o = JavaSide.Resolve (value);
			Release (value, transfer);
			return o == null ? null : o.Value as string ?? (o.Peer?.ToString ());
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaSide.Delete (handle);
		}

		public static void DeleteLocalRef (IntPtr jobject) => JavaSide.Delete (jobject);
		public static void DeleteGlobalRef (IntPtr jobject) => JavaSide.Delete (jobject);
		public static IntPtr NewGlobalRef (IntPtr jobject) => JavaSide.NewHandle (JavaSide.Resolve (jobject));

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			var o = JavaSide.Resolve (jobject);
			return o == null ? IntPtr.Zero : JavaSide.NewHandle (JavaSide.ClassObject (o.ClassName));
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaSide.IsInstanceOf (JavaSide.Resolve (obj), JavaSide.Resolve (clazz)?.NamedClass);

		public static string GetClassNameFromInstance (IntPtr jobject) => JavaSide.Resolve (jobject)?.ClassName.Replace ('/', '.');

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaSide.MethodId (JavaSide.Resolve (kls)?.NamedClass, name, signature);

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var m = JavaSide.MethodOf (jmethod);
			return JavaSide.Invoke (m.Key, m.Value, JavaSide.Resolve (jobject), JavaSide.Arguments (m.Value, (JniArgumentValue*) parms));
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => JavaSide.FromJava (Call (jobject, jmethod, null));
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaSide.FromJava (Call (jobject, jmethod, parms));
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToBoolean (Call (jobject, jmethod, null));
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToBoolean (Call (jobject, jmethod, parms));
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToInt32 (Call (jobject, jmethod, null));
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32 (Call (jobject, jmethod, parms));
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToInt64 (Call (jobject, jmethod, null));
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => Convert.ToDouble (Call (jobject, jmethod, null));
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToDouble (Call (jobject, jmethod, parms));

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		/// <summary>A Java array holding a copy of the elements, as the Java side keeps them.</summary>
		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			var elements = typeof (T).IsPrimitive || typeof (T) == typeof (string) ? (Array) array.Clone () : array.Select (e => JavaSide.ToJavaValue (e)).ToArray ();
			return JavaSide.FromJava (elements);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = JavaSide.Resolve (array_ptr)?.Value as Array;
			Release (array_ptr, transfer);
			return a == null ? null : (Array) JavaSide.ToManaged (a, element_type.MakeArrayType ());
		}

		/// <summary>Copies the Java array's elements back into the managed array.</summary>
		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			// In this stub, a null dest or a handle that holds no array just returns; Mono.Android
			// throws ArgumentNullException for a null dest. Only the shorter of the two lengths is
			// copied.
			if (!(JavaSide.Resolve (src)?.Value is Array a) || dest == null)
				return;
			for (int i = 0; i < Math.Min (a.Length, dest.Length); i++)
				dest [i] = (T) JavaSide.ToManaged (a.GetValue (i), typeof (T));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			if (!(JavaSide.Resolve (dest)?.Value is Array a) || src == null)
				return;
			for (int i = 0; i < Math.Min (a.Length, src.Length); i++)
				a.SetValue (a.GetType ().GetElementType () == typeof (object) ? JavaSide.ToJavaValue (src [i]) : src [i], i);
		}

		/// <summary>Makes the Java-side object for a managed implementor class (Java sees the managed object).</summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
			=> JavaSide.NewHandle (new JavaSideObject (jniClassName) { ManagedBorn = true });

		/// <summary>
		/// Empty in this stub, so the signature and parameters are ignored and no Java constructor
		/// runs; in Mono.Android this call runs the Java constructor on the instance that
		/// StartCreateInstance allocated.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters) { }
	}

	/// <summary>java.util.List: a Java-side list of the elements as the Java side keeps them.</summary>
	public static class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items)
			=> items == null ? IntPtr.Zero : JavaSide.FromJava (items.Select (e => JavaSide.ToJavaValue (e)).ToList ());

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> JavaCollection<T>.FromJniHandle (handle, transfer)?.ToList ();
	}

	public static class JavaCollection<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JavaSide.Resolve (handle)?.Value as IEnumerable;
			JNIEnv.Release (handle, transfer);
			return items?.Cast<object> ().Select (e => (T) JavaSide.ToManaged (e, typeof (T))).ToList ();
		}
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.FromJniHandle (handle, transfer);
	}

	/// <summary>java.util.Set of untyped elements.</summary>
	public static class JavaSet
	{
		public static IntPtr ToLocalJniHandle (ICollection items)
			=> items == null ? IntPtr.Zero : JavaSide.FromJava (new HashSet<object> (items.Cast<object> ().Select (JavaSide.ToJavaValue)));

		public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> (ICollection) JavaCollection<object>.FromJniHandle (handle, transfer);
	}

	/// <summary>java.util.Map: a Java-side map of the entries as the Java side keeps them.</summary>
	public static class JavaDictionary<K, V>
	{
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			var map = new Dictionary<object, object> ();
			foreach (var e in dictionary)
				map [JavaSide.ToJavaValue (e.Key)] = JavaSide.ToJavaValue (e.Value);
			return JavaSide.FromJava (map);
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var map = JavaSide.Resolve (handle)?.Value as IDictionary;
			JNIEnv.Release (handle, transfer);
			if (map == null)
				return null;
			var r = new Dictionary<K, V> ();
			foreach (DictionaryEntry e in map)
				r [(K) JavaSide.ToManaged (e.Key, typeof (K))] = (V) JavaSide.ToManaged (e.Value, typeof (V));
			return r;
		}
	}
}

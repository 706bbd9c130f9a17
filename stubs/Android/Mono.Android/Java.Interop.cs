// Stands in for the Android host (Mono.Android / Java.Interop): peer members, references and arguments over JavaSide.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	/// <summary>One JNI argument; the same layout as Android.Runtime.JValue.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}

	/// <summary>The arguments of a constructor call: a binding passes its stackalloc'ed arguments, or null
	/// (which some constructors outside an unsafe context do).</summary>
	public sealed unsafe class JniArgumentValues
	{
		internal JniArgumentValue* Values;
		public static implicit operator JniArgumentValues (JniArgumentValue* values) => values == null ? null : new JniArgumentValues { Values = values };
	}

	public sealed class JniType
	{
		internal JniType (string name) { Name = name; }
		public string Name { get; }
		/// <summary>A handle of the class object, kept for the life of the process.</summary>
		public JniObjectReference PeerReference {
			get {
				if (reference == IntPtr.Zero)
					reference = JavaSide.NewHandle (JavaSide.ClassObject (Name));
				return new JniObjectReference (reference);
			}
		}
		IntPtr reference;
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		internal string ClassName => JniPeerType.Name;

		internal unsafe object Call (string member, IJavaPeerable self, JniArgumentValue* args)
		{
			var target = self == null ? null : JavaSide.Resolve (self.PeerReference.Handle);
			return JavaSide.Invoke (ClassName, member, target, JavaSide.Arguments (member, args));
		}

		internal static JniObjectReference Reference (object value) => new JniObjectReference (JavaSide.FromJava (value));
		internal static T Value<T> (object value) => value == null ? default (T) : (T) Convert.ChangeType (value, typeof (T));

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>Makes the Java-side object: of this class, or of the managed subclass's own class
			/// (then Java sees the managed object), and runs a registered constructor.</summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValues parameters)
			{
				var own = declaringType == null || declaringType == members.ManagedPeerType;
				var obj = new JavaSideObject (own ? members.ClassName : JavaSide.RegisteredName (declaringType)) { ManagedBorn = !own };
				var member = "<init>." + constructorSignature;
				JavaSide.Invoke (members.ClassName, member, obj, JavaSide.Arguments (member, parameters == null ? null : parameters.Values));
				return new JniObjectReference (JavaSide.NewHandle (obj));
			}

			/// <summary>
			/// The body is empty in this stub because StartCreateInstance already ran any
			/// registered constructor; in Java.Interop, FinishCreateInstance calls the constructor
			/// on an object that StartCreateInstance only allocated for a managed subclass.
			/// </summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValues parameters) { }

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Call (encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<bool> (members.Call (encodedMember, self, parameters));
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<int> (members.Call (encodedMember, self, parameters));
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<long> (members.Call (encodedMember, self, parameters));
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<double> (members.Call (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (members.Call (encodedMember, self, parameters));

			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Call (encodedMember, self, parameters);
			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<bool> (members.Call (encodedMember, self, parameters));
			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<int> (members.Call (encodedMember, self, parameters));
			public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<long> (members.Call (encodedMember, self, parameters));
			public unsafe double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<double> (members.Call (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (members.Call (encodedMember, self, parameters));

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => members.Call (encodedMember, self, parameters);
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<bool> (members.Call (encodedMember, self, parameters));
			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<int> (members.Call (encodedMember, self, parameters));
			public unsafe double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Value<double> (members.Call (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (members.Call (encodedMember, self, parameters));
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => members.Call (encodedMember, null, parameters);
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => Value<bool> (members.Call (encodedMember, null, parameters));
			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => Value<int> (members.Call (encodedMember, null, parameters));
			public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => Value<long> (members.Call (encodedMember, null, parameters));
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Reference (members.Call (encodedMember, null, parameters));
		}

		/// <summary>Static fields: a registered member of the same key answers a read, else the value kept
		/// in the class object's Fields.</summary>
		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember) => Reference (JavaSide.Invoke (members.ClassName, encodedMember, null, null));
			public int GetInt32Value (string encodedMember) => Value<int> (JavaSide.Invoke (members.ClassName, encodedMember, null, null));
			public bool GetBooleanValue (string encodedMember) => Value<bool> (JavaSide.Invoke (members.ClassName, encodedMember, null, null));
			public void SetValue (string encodedMember, JniObjectReference value) => JavaSide.SetField (members.ClassName, encodedMember, JavaSide.ToJava (value.Handle));
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public static class TypeManager
	{
		/// <summary>The bindings' own package tables; the stand-in finds wrappers from the requested type.</summary>
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }

		/// <summary>Looks a Java type up in a sorted "java/name:Managed.Type, assembly" table.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			// This stub checks the entries one by one, so the table's order does not matter;
			// Mono.Android's lookup does a binary search and relies on the table being sorted.
			foreach (var m in mappings) {
				var colon = m.IndexOf (':');
				if (colon > 0 && m.Substring (0, colon) == javaType)
					return m.Substring (colon + 1);
			}
			return null;
		}
	}
}

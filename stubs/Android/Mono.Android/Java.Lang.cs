// Stands in for the Android host (Mono.Android's Java.Lang): Java.Lang.Object, the managed peer of a JavaSide object, and the few java.lang types the bindings name.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : Android.Runtime.IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		/// <summary>A managed subclass made in C#: Java sees this managed object.</summary>
		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (JavaSide.RegisteredName (GetType ()), "()V"), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>Takes the handle over (or a new reference to it when not transferred) and becomes the
		/// Java-side object's peer unless it has one.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				JavaSide.Delete (handle);
			handle = value == IntPtr.Zero || transfer != JniHandleOwnership.DoNotTransfer ? value : JNIEnv.NewGlobalRef (value);
			var target = JavaSide.Resolve (handle);
			if (target != null && target.Peer == null)
				target.Peer = this;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> GetObject<T> (handle, transfer);

		/// <summary>The peer of the Java-side object when it is a T, else a new wrapper: T itself, or for an
		/// interface or abstract class the invoker its Register attribute names.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			var target = JavaSide.Resolve (handle);
			if (target == null) {
				JNIEnv.Release (handle, transfer);
				return null;
			}
			if (target.Peer is T peer) {
				JNIEnv.Release (handle, transfer);
				return peer;
			}
			// T alone chooses the wrapper, not the Java-side object's own class, so a subclass
			// instance gets T's wrapper or invoker. Mono.Android instead looks up the managed type
			// registered for the object's runtime Java class.
			var type = WrapperType (typeof (T));
			if (type == null)
				throw new InvalidCastException ("No managed wrapper for '" + target.ClassName + "' as " + typeof (T).FullName + ".");
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		static Type WrapperType (Type t)
		{
			if (!t.IsInterface && !t.IsAbstract)
				return t;
			var connector = t.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().FirstOrDefault ()?.Connector;
			var name = string.IsNullOrEmpty (connector) ? t.FullName + "Invoker" : connector.Split (',') [0].Trim ();
			return t.Assembly.GetType (name);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			var target = JavaSide.Resolve (handle);
			if (target != null && target.Peer == this)
				target.Peer = null;
			JavaSide.Delete (handle);
			handle = IntPtr.Zero;
		}

		public override string ToString ()
		{
			var value = JavaSide.ToJava (handle);
			// Unless JavaSide.ToJava gives some value other than a JavaSideObject or this peer,
			// this stub returns the managed type name. Mono.Android's Object.ToString calls the
			// Java object's toString().
			return value is JavaSideObject || value == this || value == null ? base.ToString () : value.ToString ();
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object
	{
		internal Long (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		internal Boolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, Android.Runtime.IJavaObject, IJavaPeerable
	{
		IntPtr handle;
		/// <summary>
		/// This stub ignores the transfer argument and keeps the reference as given. Mono.Android's
		/// Throwable takes or releases its reference according to the ownership passed.
		/// </summary>
		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer) { handle = javaReference; }
		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public void Dispose () => JavaSide.Delete (handle);
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : Android.Runtime.IJavaObject, IJavaPeerable
	{
		void Run ();
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed class Method : Java.Lang.Object
	{
		internal Method (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/reflect/InvocationHandler", "", "Java.Lang.Reflect.IInvocationHandlerInvoker")]
	public interface IInvocationHandler : Android.Runtime.IJavaObject, IJavaPeerable
	{
		Java.Lang.Object Invoke (Java.Lang.Object proxy, Method method, Java.Lang.Object[] args);
	}
}

namespace Java.Lang.Ref
{
	[Register ("java/lang/ref/WeakReference", DoNotGenerateAcw = true)]
	public class WeakReference : Java.Lang.Object
	{
		protected WeakReference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

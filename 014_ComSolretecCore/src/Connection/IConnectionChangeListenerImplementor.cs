/*
 * Adapts a C# EventHandler to the Java ConnectionChangeListener interface. Each instance creates a
 * Java object of class mono/com/solretec/core/connection/ConnectionChangeListenerImplementor.
 * Every onConnectionChanged it receives is raised to Handler with the stored sender and a
 * ConnectionChangeEventArgs carrying the state and the connected flag.
 */
using System;
using Android.Runtime;
using Com.Solretec.Core.Handler;
using ConnectionState = global::Com.Solretec.Core.Connection.ConnectionState;

namespace Com.Solretec.Core.Connection {

	public class ConnectionChangeEventArgs : global::System.EventArgs {
		public ConnectionChangeEventArgs (ConnectionState connectionState, bool isConnected)
		{
			this.connectionState = connectionState;
			this.isConnected = isConnected;
		}
		ConnectionState connectionState;
		public ConnectionState ConnectionState {
			get { return connectionState; }
		}
		
		bool isConnected;
		public bool IsConnected {
			get { return isConnected; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/solretec/core/connection/ConnectionChangeListenerImplementor")]
	internal sealed class IConnectionChangeListenerImplementor : global::Java.Lang.Object, global::Com.Solretec.Core.Connection.IConnectionChangeListener {

		object sender;
		public EventHandler<ConnectionChangeEventArgs>? Handler;

		public IConnectionChangeListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solretec/core/connection/ConnectionChangeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnConnectionChanged(ConnectionState connectionState, bool isConnected)
		{
			// Handler is copied to a local first, so a subscriber removed on another thread
			// between the check and the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ConnectionChangeEventArgs (connectionState, isConnected));
		}

		internal static bool __IsEmpty (IConnectionChangeListenerImplementor value)
		{
			// True once no subscriber remains on Handler.
			return value.Handler == null;
		}
	}
}

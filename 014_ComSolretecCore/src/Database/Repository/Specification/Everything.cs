/*
 * Wraps a Java specification class that takes no constructor arguments and declares no query
 * members of its own here, so every query part comes from the base specification. The
 * parameterless constructor creates the Java instance and binds it to this object, unless a handle
 * is already set.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solretec.Core.Database.Repository.Specification;

[Register("com/solretec/core/database/repository/specification/Everything", DoNotGenerateAcw = true)]
public class Everything : AbstractSqlSpecification
{
	private static readonly JniPeerMembers _members = new XAPeerMembers("com/solretec/core/database/repository/specification/Everything", typeof(Everything));

	internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override JniPeerMembers JniPeerMembers => _members;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// Wraps an existing Java handle instead of creating a new instance; transfer sets who owns
	/// that reference.
	/// </summary>
	protected Everything(nint javaReference, JniHandleOwnership transfer)
		: base(javaReference, transfer)
	{
	}

	[Register(".ctor", "()V", "")]
	public unsafe Everything()
		: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A set handle means the Java object already exists and this object is its managed peer,
		// so no second instance is created.
		if (!(base.Handle != IntPtr.Zero))
		{
			// No argument block is passed, matching the ()V signature; SetHandle then takes over
			// the returned local reference.
			JniObjectReference val = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
			SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}
	}
}

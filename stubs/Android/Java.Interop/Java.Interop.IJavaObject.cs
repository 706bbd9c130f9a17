// Stands in for the Android host (Java.Interop): the IJavaObject that 002's IClientServiceApi derives from; Java.Lang.Object's public Handle implements it.
using System;

namespace Java.Interop
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}
}

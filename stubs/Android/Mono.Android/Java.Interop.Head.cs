// Stands in for the Android host (Mono.Android.Export's Java.Interop.ExportAttribute): names a method that Java (a web page's script) calls.
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute (string name) { Name = name; }
		public string Name { get; }
	}
}

// Stands in for the Android host (Mono.Android's Android.Runtime): the resource id fix-up the designer files call.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>The head's resource ids are its designer constants already: nothing to update.</summary>
		public static void UpdateIdValues () { }
	}
}

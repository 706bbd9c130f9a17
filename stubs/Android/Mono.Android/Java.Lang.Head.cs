// Stands in for the Android host (Mono.Android's Java.Lang): the char sequence Linkify hands to match filters.
namespace Java.Lang
{
	public interface ICharSequence : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable { }
}

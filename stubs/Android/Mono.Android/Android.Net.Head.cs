// Stands in for the Android host (Mono.Android's Android.Net): Uri.Parse for the intent's data.
namespace Android.Net
{
	public abstract partial class Uri
	{
		protected Uri () { }

		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string value;
			public StringUri (string value) { this.value = value; }
			public override string ToString () => value;
		}
	}
}

// Stands in for the Android host (Mono.Android's Android.Telephony): the host is a device without a SIM card, registered on no network.
namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		/// <summary>MCC and MNC of the network, empty when not registered.</summary>
		public string NetworkOperator => "";
		/// <summary>ISO country code of the network, empty when not registered.</summary>
		public string NetworkCountryIso => "";
	}
}

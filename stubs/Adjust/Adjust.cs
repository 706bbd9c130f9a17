// Stands in for the Adjust SDK (ad attribution): a plain stand-in that keeps and logs the events it is given; nothing is sent.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Com.Adjust.Sdk
{
	public class AdjustEvent
	{
		public AdjustEvent (string eventToken) { EventToken = eventToken; }

		public string EventToken { get; }
		public double? Revenue { get; private set; }
		public string Currency { get; private set; }

		public void SetRevenue (double revenue, string currency)
		{
			Revenue = revenue;
			Currency = currency;
		}
	}

	public static class Adjust
	{
		/// <summary>The events tracked, in order.</summary>
		public static List<AdjustEvent> Tracked { get; } = new List<AdjustEvent> ();

		public static void TrackEvent (AdjustEvent adjustEvent)
		{
			lock (Tracked)
				Tracked.Add (adjustEvent);
			Console.Error.WriteLine ("[Adjust] trackEvent(" + adjustEvent.EventToken
				+ (adjustEvent.Revenue.HasValue ? ", revenue " + adjustEvent.Revenue.Value.ToString (CultureInfo.InvariantCulture) + " " + adjustEvent.Currency : "") + ")");
		}
	}
}

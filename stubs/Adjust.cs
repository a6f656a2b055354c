// Stand-in for the Adjust SDK (an attribution service): each tracked event is logged.
using UnityEngine;

namespace com.adjust.sdk {
	public class AdjustEvent {
		internal readonly string eventToken;
		internal string transactionId;

		public AdjustEvent (string eventToken) { this.eventToken = eventToken; }

		public void setTransactionId (string transactionId) { this.transactionId = transactionId; }
	}

	public static class Adjust {
		public static void trackEvent (AdjustEvent adjustEvent) =>
			Debug.Log(("Adjust event " + adjustEvent.eventToken + " " + adjustEvent.transactionId).TrimEnd());
	}
}

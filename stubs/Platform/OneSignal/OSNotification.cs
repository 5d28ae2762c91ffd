// Stand-in for the OneSignal SDK's notification types (Com.OneSignal.Abstractions): a push as the
// phone delivers it, with its additionalData and title.
using System.Collections.Generic;

namespace Com.OneSignal.Abstractions
{
	public class OSNotificationPayload
	{
		public Dictionary<string, object> additionalData = new Dictionary<string, object>();
		public string title;
		public string body;
	}

	public class OSNotification
	{
		public OSNotificationPayload payload = new OSNotificationPayload();
	}
}

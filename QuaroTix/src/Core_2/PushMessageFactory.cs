/*
 * Turns a OneSignal notification into a PushMessage. It reads the "type", "idContent" and
 * "idNotification" entries from the payload's additional data as integers and uses the payload
 * title as the message.
 */
using Com.OneSignal.Abstractions;

namespace Core_2 {
	public class PushMessageFactory
	{
		private const string TYPE_KEY = "type"; 
		private const string ID_CONTENT_KEY = "idContent"; 
		private const string ID_NOTIFICATION_KEY = "idNotification"; 

		/// <summary>
		/// Each key is optional. A missing key keeps its 0 default, and a value that does not parse
		/// also ends as 0, because int.TryParse sets its out argument to 0 on failure. For example,
		/// "12" gives 12 and "abc" gives 0.
		/// </summary>
		public static PushMessage CreatePushMessage(OSNotification iOneSignalNotification)
		{
			int l_iType = 0;
			int l_iContentID = 0;
			int l_iNotificationID = 0;
		
			if ((iOneSignalNotification.payload.additionalData).ContainsKey(TYPE_KEY))
			{
				int.TryParse((iOneSignalNotification.payload.additionalData)[TYPE_KEY].ToString(), out l_iType);
			}

			if ((iOneSignalNotification.payload.additionalData).ContainsKey(ID_CONTENT_KEY))
			{
				int.TryParse((iOneSignalNotification.payload.additionalData)[ID_CONTENT_KEY].ToString(), out l_iContentID);
			}

			if ((iOneSignalNotification.payload.additionalData).ContainsKey(ID_NOTIFICATION_KEY))
			{
				int.TryParse((iOneSignalNotification.payload.additionalData)[ID_NOTIFICATION_KEY].ToString(),out l_iNotificationID);
			}

			return new PushMessage(l_iNotificationID, l_iType, l_iContentID, iOneSignalNotification.payload.title);
		}

	}
}

/*
 * Sends analytics events to Firebase Analytics through the Forms dependency service; both shorter
 * overloads funnel into the dictionary overload, which copies the parameters into an Android
 * Bundle.
 */
using Norratia.Forms;
using Xamarin.Forms;
using System.Collections.Generic;
using Firebase.Analytics;
using Android.OS;


[assembly: Dependency(typeof(QuaroTix.FirebaseAnalyticsAndroid))]

namespace QuaroTix {
	public class FirebaseAnalyticsAndroid : IFirebaseAnalytics
	{
		public void SendEvent (string eventId)
		{
			SendEvent(eventId, null);
		}


		public void SendEvent (string eventId, string paramName, string value)
		{
			SendEvent (eventId, new Dictionary<string, string> { { paramName, value } });
		}

		public void SendEvent (string eventId, IDictionary<string, string> parameters)
		{
			FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance (Forms.Context);
			// A null dictionary logs the event with no parameters, while an empty one still sends
			// an empty Bundle.
			if (parameters == null) {
				firebaseAnalytics.LogEvent (eventId, null);
				return;
			}

			Bundle parametersBundle = new Bundle ();
			foreach (KeyValuePair<string, string> entry in parameters) {
				parametersBundle.PutString (entry.Key, entry.Value);
			}

			firebaseAnalytics.LogEvent (eventId, parametersBundle);
		}
	}

}

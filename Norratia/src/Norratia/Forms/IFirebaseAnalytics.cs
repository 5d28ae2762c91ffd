/*
 * Declares analytics event sending by event id, with no parameters, one named parameter, or a
 * dictionary of parameters.
 */
using System.Collections.Generic;

namespace Norratia.Forms
{
	public interface IFirebaseAnalytics
	{
		void SendEvent(string eventId);
		void SendEvent(string eventId, string paramName, string value);
		void SendEvent(string eventId, IDictionary<string, string> parameters);
	}
}

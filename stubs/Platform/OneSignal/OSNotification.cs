// Stand-in for the OneSignal SDK (Com.OneSignal, Com.OneSignal.Abstractions): a push as the phone
// delivers it, with its additionalData and title; OneSignal.Deliver hands it to the handlers the app
// registered with StartInit(...).HandleNotificationReceived/Opened(...).EndInit(); an opened one then
// starts the app's launcher activity.
using System;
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
		public DisplayType displayType = DisplayType.Notification;
		public enum DisplayType { Notification, None }
	}

	public class OSNotificationOpenedResult
	{
		public OSNotification notification;
	}

	public class OSInAppMessageAction
	{
	}

	public delegate void NotificationReceived(OSNotification notification);
	public delegate void NotificationOpened(OSNotificationOpenedResult result);
	public delegate void IdsAvailableCallback(string playerID, string pushToken);

	public interface IOneSignal
	{
		OneSignalBuilder StartInit(string appId);
		void IdsAvailable(IdsAvailableCallback callback);
	}

	public class OneSignalBuilder
	{
		internal NotificationReceived m_Received;
		internal NotificationOpened m_Opened;
		public OneSignalBuilder HandleNotificationReceived(NotificationReceived h) { m_Received = h; return this; }
		public OneSignalBuilder HandleNotificationOpened(NotificationOpened h) { m_Opened = h; return this; }
		public void EndInit() => Com.OneSignal.OneSignal.s_Builder = this;
	}
}

namespace Com.OneSignal
{
	using Com.OneSignal.Abstractions;

	public class OneSignal : IOneSignal
	{
		internal static OneSignalBuilder s_Builder;
		public const string PlayerId = "0c1d2e3f-4a5b-6c7d-8e9f-a0b1c2d3e4f5", PushToken = "fake-push-token-0001";
		public static IOneSignal Current { get; } = new OneSignal();
		public OneSignalBuilder StartInit(string appId) => new OneSignalBuilder();
		public void IdsAvailable(IdsAvailableCallback callback) => Android.OS.MainQueue.Post(() => callback(PlayerId, PushToken));

		// A push arrives (on the main queue): the received handler hears it; when opened (the user
		// taps it) the opened handler too, and the app's launcher activity starts after it, as the SDK
		// does by default. The launcher is asked for first, so what the handler starts comes over it.
		public static void Deliver(OSNotification notification, bool opened)
		{
			var b = s_Builder ?? throw new InvalidOperationException("OneSignal was not initialised (StartInit...EndInit)");
			Android.OS.MainQueue.Post(() =>
			{
				b.m_Received?.Invoke(notification);
				if (!opened || b.m_Opened == null) return;
				Android.App.ActivityStack.StartLauncher(b.m_Opened.Method.DeclaringType.Assembly);
				b.m_Opened(new OSNotificationOpenedResult { notification = notification });
			});
		}
	}
}

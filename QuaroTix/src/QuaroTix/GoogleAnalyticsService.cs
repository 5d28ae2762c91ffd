/*
 * Wraps a Google Analytics tracker in a lazily created singleton and sends screen views, events
 * and exceptions through it. Track_App_Page calls Initialize every time, which builds a new
 * tracker. Track_App_Event and Track_App_Exception use the static tracker as it stands, so
 * Initialize or Track_App_Page must have run before either of them.
 */
using System;

using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using Android.Content;
using Android.Preferences;

using Core_2;

namespace QuaroTix
{
    public class GoogleAnalyticsService
    {
        private static GoogleAnalytics m_gGAInstance;
		private static Tracker m_gGATracker;

        private static GoogleAnalyticsService m_iInstance;

        public static GoogleAnalyticsService Instance
        {
            get
            {
                if (m_iInstance == null)
                {
                    m_iInstance = new GoogleAnalyticsService();
                }
                return m_iInstance;
            }
        }

		private GoogleAnalyticsService()
		{
		}

		public void Initialize(Context AppContext)
		{
			m_gGAInstance = GoogleAnalytics.GetInstance(AppContext.ApplicationContext);
            // Hits queued locally are dispatched every 10 seconds.
            m_gGAInstance.SetLocalDispatchPeriod(10);
            m_gGATracker = m_gGAInstance.NewTracker(AnalyticsStaticConfig.ANALYTICS_TRACK_ID);
            m_gGATracker.EnableExceptionReporting(true);
			m_gGATracker.EnableAdvertisingIdCollection(true);
			// Screens are reported only through Track_App_Page, not automatically for each
			// activity.
			m_gGATracker.EnableAutoActivityTracking(false);
		}

		public void Track_App_Page(Context iContext, string PageNameToTrack)
		{
			Initialize(iContext);

            new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build().ToString();
				//Build and send the Analytics Event.
                 m_gGATracker.SetScreenName(PageNameToTrack);
                 m_gGATracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
		}

        public void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            EventBuilder iBuilder = new Android.Gms.Analytics.HitBuilders.EventBuilder();
            iBuilder.SetCategory(GAEventCategory);
            iBuilder.SetAction(EventToTrack);
            // Every event carries the fixed label "AppEvent".
            iBuilder.SetLabel("AppEvent");

                //Build and send the Analytics Event.
            m_gGATracker.Send(iBuilder.Build());
        }


        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {
            ExceptionBuilder iBuilder = new Android.Gms.Analytics.HitBuilders.ExceptionBuilder();
            iBuilder.SetDescription(ExceptionMessageToTrack);
            // The flag marks the hit as a fatal or a non-fatal exception.
            iBuilder.SetFatal(isFatalException);

            m_gGATracker.Send(iBuilder.Build());
        }
    }
}

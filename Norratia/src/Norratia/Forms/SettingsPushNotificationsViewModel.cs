/*
 * Loads the user's push-notification settings once, exposes them for binding, and sends each later
 * switch change back as a set request. One list response supplies the global reminder, the global
 * news and the per-garbage settings. The number of switches that arrive activated tells the toggle
 * handler how many initial toggle events to skip before it starts sending requests. Turning the
 * reminder off dims the garbage list through the opacity property.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class SettingsPushNotificationsViewModel : SLModelView
    {
        /// <summary>
        /// True while the awaited result is the settings list. It is cleared before a set request
        /// so that the set result skips the list parsing in PerformRequestResult.
        /// </summary>
        private bool m_IsListRequest;
        /// <summary>
        /// Counts the activated switches in the loaded list. For example, reminder on, news off and
        /// two of three garbage entries on gives 3.
        /// </summary>
        private int m_ActivedSwitchCount;
        /// <summary>
        /// Counts the toggle events swallowed so far. Once it reaches m_ActivedSwitchCount, every
        /// further toggle is sent to the server.
        /// </summary>
        private int m_SwitchEventPerformed;
        public PushNotifactionSettingModel GlobalReminderNotification { get; private set; }
        public PushNotifactionSettingModel GlobalNewsNotification { get; private set; }
        public List<PushNotifactionSettingModel> PushNotificationSettings { get; private set; }
        public bool PushNotificationsListIsVisible { get; private set; }
        public double PushNotificationSettingsOpacity { get; private set; }


        public SettingsPushNotificationsViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper) : base(iContentPage, iMainFormsPageHelper)
        {
            PageTitle = Strings.SettingsPushNotificationsPageTitle;
            PushNotificationSettingsOpacity = 1;
            AddToolbarCloseButton();
        }

        #region implemented abstract members of SLModelView

        public override void OnAppearing()
        {
            // Loaded once: the switch echoes counted below are those of the first load.
            if (m_PageAlreadyAppeared)
                return;
            m_PageAlreadyAppeared = true;

            PerformGetAndFillInformation<PushNotificationsActiveListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_NOTIFICATION_SETTINGS, null, true);
            m_IsListRequest = true;
        }

        #endregion

        protected override void PerformRequestResult<T> (T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            if(m_IsListRequest)
            {
                var responseData = ((PushNotificationsActiveListResponseResult)(object)iResponseResult).Data;

                PushNotificationSettings = responseData.Garbages;
                GlobalReminderNotification = responseData.Reminders;
                GlobalNewsNotification = responseData.News;
                PushNotificationsListIsVisible = PushNotificationSettings.Count > 0;

                // A deactivated reminder dims the garbage list. Because the opacity already
                // defaults to 1, only this case needs to raise a change.
                if(GlobalReminderNotification.Activated)
                {
                    m_ActivedSwitchCount++;
                }
                else
                {
                    PushNotificationSettingsOpacity = 0.5;
                    OnPropertyChanged("PushNotificationSettingsOpacity");
                }

                if(GlobalNewsNotification.Activated)
                {
                    m_ActivedSwitchCount++;
                }

                m_ActivedSwitchCount += PushNotificationSettings.FindAll(settings=> settings.Activated == true).Count;

                OnPropertyChanged("GlobalReminderNotification");
                OnPropertyChanged("GlobalNewsNotification");
                OnPropertyChanged("PushNotificationSettings");
                OnPropertyChanged("PushNotificationsListIsVisible");
            }
        }

        protected override void PerformErrorRequestResult<T> (T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        public void NotificationsSwitchToggled(string iNotificationId, bool IsToggled)
        {
            // With m_ActivedSwitchCount at 3, the first three toggle events only increment
            // m_SwitchEventPerformed and return, and the fourth reaches the request below.
            if(m_SwitchEventPerformed < m_ActivedSwitchCount)
            {
                m_SwitchEventPerformed++;
                return;
            }

            // Toggling the global reminder also sets the garbage list opacity, then the change is
            // sent like any other switch.
            if(iNotificationId == GlobalReminderNotification.Id)
            {
                EnabledAllGarbagesNotifications(IsToggled);
            }

            m_IsListRequest = false;

            var params_list = new CoreForms.InformationData();
            params_list.AddParam(CoreForms.ParamsInfo.PK_NOTIFICATION_ID, iNotificationId);
            params_list.AddParam(CoreForms.ParamsInfo.PK_IS_TOGGLED, IsToggled);
            params_list.AddParam(CoreForms.ParamsInfo.PK_NOTIFICATION_NAME, "");

            PerformGetAndFillInformation<CoreForms.ResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_NOTIFICATION_SETTINGS, params_list, true);
        }

        /// <summary>
        /// Only changes the dimming of the garbage list, to 1 when enabled and 0.5 when disabled;
        /// the garbage settings themselves are not altered here.
        /// </summary>
        private void EnabledAllGarbagesNotifications(bool iEnabled)
        {
            if(iEnabled)
            {
                PushNotificationSettingsOpacity = 1;
            }
            else
            {
                PushNotificationSettingsOpacity = 0.5;
            }

            OnPropertyChanged("PushNotificationSettingsOpacity");
            OnPropertyChanged("GlobalReminderNotification");
        }
    }
}

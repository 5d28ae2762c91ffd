/*
 * Shapes the response for active push-notification settings: one setting each for reminders and
 * news, plus a list of settings for garbage types, all held as PushNotifactionSettingModel.
 */
using System.Collections.Generic;

namespace Norratia.Forms
{
    public class PushNotificationsActiveListResponseResult : CoreForms.ResponseResult
    {
        public PushNotificationsActiveListData Data { get; set; }
    }

    public class PushNotificationsActiveListData
    {
        public PushNotifactionSettingModel Reminders { get; set; }
        
        public PushNotifactionSettingModel News { get; set; }
        
        public List<PushNotifactionSettingModel> Garbages { get; set; }
    }
}

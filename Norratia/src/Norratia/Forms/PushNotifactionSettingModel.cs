/*
 * Data holder for one push-notification setting: identifier, display name and on/off state.
 */
namespace Norratia.Forms
{
    public class PushNotifactionSettingModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool Activated { get; set; }
    }
}

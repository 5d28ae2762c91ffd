/*
 * Holds at most one pending push notification. AddPushMessage stores a new PushNotificationMessage
 * and raises the flag, replacing any earlier message. RemoveLastPushMessage clears both the flag
 * and the message.
 */
namespace Core
{
    public class PushMessageLauncher
    {
        private bool m_NewPushMessage;
        private PushNotificationMessage m_PushMessage;
        public bool HasNewPushMessage
        {
            get
            {
                return m_NewPushMessage;
            }
        }
        public PushNotificationMessage LastPushMessage
        {
            get
            {
                return m_PushMessage;
            }
        }
        public PushMessageLauncher ()
        {
            m_NewPushMessage = false;
        }

        public void AddPushMessage (int i_IdNotification, int i_Type, int i_IdContent)
        {
            m_NewPushMessage = true;
            m_PushMessage = new PushNotificationMessage(i_IdNotification, i_Type, i_IdContent);

        }

        public void RemoveLastPushMessage()
        {
            m_NewPushMessage = false;
            // Clearing the reference keeps LastPushMessage null whenever HasNewPushMessage is
            // false.
            m_PushMessage = null;
        }
    }
}

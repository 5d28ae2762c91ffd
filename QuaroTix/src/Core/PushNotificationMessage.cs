/*
 * Wraps a push notification's id, numeric type code and content id behind the IPushMessage
 * interface. Type turns the raw code into a PUSH_TYPE by comparing it with the ParamsInfo
 * constants in a fixed order and taking the first match. Message and Badge carry no data from the
 * notification.
 */
using System;

using Core;
using Core_2;

namespace Core
{
    public class PushNotificationMessage : IPushMessage
    {
        /// <summary>
        /// All three values are stored as received; the constructor does no checks.
        /// </summary>
        int m_IdNotification;
        int m_IdContent;
        int m_Type;

        public PushNotificationMessage (int i_IdNotification, int i_Type, int i_IdContent)
        {
            m_Type = i_Type;
            m_IdNotification = i_IdNotification;
            m_IdContent = i_IdContent;
        }

        public PUSH_TYPE Type
        {
            get
            {
                // The mapping is recomputed from the stored code on every read, testing branches
                // top to bottom.
                if(m_Type == ParamsInfo.PK_NOT_TYPE_GARBAGE)
                {
                    return PUSH_TYPE.GARBAGE;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_WARNING)
                {
                    return PUSH_TYPE.WARNING;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_CALLSERVICE)
                {
                    return PUSH_TYPE.CALLSERVICE;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_MYCONTRACTS)
                {
                    return PUSH_TYPE.MYCONTRACTS;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_NEWSWEBVIEW)
                {
                    return PUSH_TYPE.NEWSWEBVIEW;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_NEWSRSS)
                {
                    return PUSH_TYPE.NEWSRSS;
                }
                else if(m_Type == ParamsInfo.PK_NOT_TYPE_DICAPPROVE)
                {
                    return PUSH_TYPE.DICTIONARYAPPROVE;
                }
                else if (m_Type == ParamsInfo.PK_NOT_TYPE_OPEN_WALL_ITEM)
                {
                    return PUSH_TYPE.WALLITEM;
                }
                else if (m_Type == ParamsInfo.PK_NOT_TYPE_SURVEY)
                {
                    return PUSH_TYPE.NEW_SURVEY;
                }
                else if (m_Type == ParamsInfo.PK_NOT_TYPE_FEEDBACK)
                {
                    return PUSH_TYPE.SEGNALATION_FEEDBACK;
                }
                else if (m_Type == ParamsInfo.PK_NOT_TYPE_GARBAGE_RESERVATION)
                {
                    return PUSH_TYPE.GARBAGE_RESERVATION;
                }
                else if (m_Type == ParamsInfo.PK_NOT_TYPE_NEW_BARCODE_PRODUCT_ADDED)
                {
                    return PUSH_TYPE.NEW_BARCODE_PRODUCT_ADDED;
                }
                else
                {
                    // Any code matching none of the constants falls back to GARBAGE, the same
                    // result as the first branch.
                    return PUSH_TYPE.GARBAGE;
                }
            }
        }

        public int IdNotification
        {
            get
            {
                return m_IdNotification;
            }
        }

        public string Message
        {
            get
            {
                // Always empty; no message text is kept.
                return "";
            }
        }
        public int Badge
        {
            get
            {
                // Always 0, since no badge count is stored.
                return 0;
            }
        }
        public int IdContent
        {
            get
            {
                return m_IdContent;
            }
        }
    }
}

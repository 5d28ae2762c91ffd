/*
 * Holds the fields of one received push notification and maps its numeric type code to the
 * PUSH_TYPE enum. The values are set only through the constructor, usually by PushMessageFactory,
 * and are exposed read-only through the IPushMessage properties. Type checks the code against the
 * ParamsInfo notification constants one by one, and any code that matches none of them falls back
 * to GARBAGE.
 */
using Com.OneSignal.Abstractions;
using Core;
namespace Core_2 {
	public class PushMessage : IPushMessage
	{
		private int m_IdNotification;
		private int m_Type;
		private int m_IdContent;
		private int m_Badge;
		private string m_Message = "";

		public PushMessage(int i_IdNotification, int i_Type, int i_IdContent, string i_message){
			
			m_Type = i_Type;
			m_IdNotification = i_IdNotification;
			m_IdContent = i_IdContent;
			m_Message = i_message;

		}

		/// <summary>
		/// The checks run in order and the first match wins. Any code matching none of the
		/// constants, such as a value the factory left at 0 because it could not parse one, yields
		/// GARBAGE, the same as a real garbage notification.
		/// </summary>
		public PUSH_TYPE Type
		{
			get
			{

				if (m_Type == ParamsInfo.PK_NOT_TYPE_GARBAGE)
				{
					return PUSH_TYPE.GARBAGE;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_WARNING)
				{
					return PUSH_TYPE.WARNING;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_CALLSERVICE)
				{
					return PUSH_TYPE.CALLSERVICE;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_MYCONTRACTS)
				{
					return PUSH_TYPE.MYCONTRACTS;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_NEWSWEBVIEW)
				{
					return PUSH_TYPE.NEWSWEBVIEW;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_NEWSRSS)
				{
					return PUSH_TYPE.NEWSRSS;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_DICAPPROVE)
				{
					return PUSH_TYPE.DICTIONARYAPPROVE;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_OPEN_WALL_ITEM)
				{
					return PUSH_TYPE.WALLITEM;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_SURVEY)
				{
					return PUSH_TYPE.NEW_SURVEY;
				}
				if (m_Type == ParamsInfo.PK_NOT_TYPE_FEEDBACK)
				{
					return PUSH_TYPE.SEGNALATION_FEEDBACK;
				}

				if (m_Type == ParamsInfo.PK_NOT_TYPE_GARBAGE_RESERVATION)
				{
					return PUSH_TYPE.GARBAGE_RESERVATION;
				}
				// Unknown codes land here. Use IdType when the raw code must be told apart from a
				// real garbage notification.
				return PUSH_TYPE.GARBAGE;
			}
		}

		public int IdNotification
		{
			get { return m_IdNotification; }
		}

		public string Message
		{
			get { return m_Message; }
		}

		public int Badge
		{
			get {
				return m_Badge;
			}
		}

		public int IdContent{
			get
			{
				return m_IdContent;
			}
		}


		/// <summary>
		/// Returns the raw code exactly as received, before any mapping. Unlike Type, it keeps
		/// unknown values distinct.
		/// </summary>
		public int IdType{
			get
			{
				return m_Type;
			}
		}
	}
}

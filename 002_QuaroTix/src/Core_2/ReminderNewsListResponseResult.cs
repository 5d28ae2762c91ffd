using System;
using System.Collections.Generic;

namespace Core_2
{
	/// <summary>
	/// One notification or news item. Every field but IsRead stays a server string, DateHour
	/// included, with no parsing here.
	/// </summary>
	public class NotificationNewsInformation
	{
		public string IdNotification {
			get;
			set;
		}
		public string Type {
			get;
			set;
		}
		public string IdContent {
			get;
			set;
		}
		public string Url {
			get;
			set;
		}
		public string Title {
			get;
			set;
		}
		public string Description {
			get;
			set;
		}
		public string DateHour {
			get;
			set;
		}
		public bool IsRead {
			get;
			set;
		}
		/// <summary>
		/// A parameterless constructor lets the deserializer create instances.
		/// </summary>
		public NotificationNewsInformation()
		{}
	}

	public class ReminderNewsListResponseData
	{
		public List<NotificationNewsInformation> NotificationsList {
			get;
			set;
		}
	}

	/// <summary>
	/// News and notification list reply.
	/// </summary>
	public class ReminderNewsListResponseResult:ResponseResult
	{
		public bool IsEmpty
		{
			get {
				// This reads data without a null check, so it throws when the reply has no data
				// block.
				return ((this.data.NotificationsList == null) || (this.data.NotificationsList.Count == 0));
			}
		}
		public ReminderNewsListResponseData data {
			get;
			set;
		}
	}
}

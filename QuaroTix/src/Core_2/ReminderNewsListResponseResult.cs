/*
 * Reply listing reminder and news notifications. Each entry has ids, a type, a link, a title, a
 * description, a date-hour string and a read flag. IsEmpty reports whether the list has anything
 * to show.
 */
using System;
using System.Collections.Generic;

namespace Core_2
{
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
		/// <summary>
		/// Kept as the server's string; nothing here parses it into a date.
		/// </summary>
		public string DateHour {
			get;
			set;
		}
		public bool IsRead {
			get;
			set;
		}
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

	public class ReminderNewsListResponseResult:ResponseResult
	{
		public bool IsEmpty
		{
			get {
				// A reply with no data block counts as empty.
				return ((this.data == null) || (this.data.NotificationsList == null) || (this.data.NotificationsList.Count == 0));
			}
		}
		public ReminderNewsListResponseData data {
			get;
			set;
		}
	}
}

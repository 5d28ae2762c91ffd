using System.Collections.Generic;

namespace Core_2
{
	/// <summary>
	/// A collection on one weekday: the garbage type, the weeks of the month (none = every week)
	/// and its colour.
	/// </summary>
	public class DayByDayEntry
	{
		public string GarbageType { get; set; }
		public string GarbageTypeID { get; set; }
		public List<int> Weeks { get; set; }
		public string BoxColorSharp { get; set; }
	}

	public class DayByDayCalendarResponseData
	{
		public List<DayByDayEntry> DayByDayMondayEntries { get; set; }
		public List<DayByDayEntry> DayByDayTuesdayEntries { get; set; }
		public List<DayByDayEntry> DayByDayWednesdayEntries { get; set; }
		public List<DayByDayEntry> DayByDayThursEntries { get; set; }
		public List<DayByDayEntry> DayByDayFridayEntries { get; set; }
		public List<DayByDayEntry> DayByDaySaturdayEntries { get; set; }
		public List<DayByDayEntry> DayByDaySundayEntries { get; set; }
	}

	public class DayByDayCalendarResponseResult : ResponseResult
	{
		public DayByDayCalendarResponseData data { get; set; }
	}
}

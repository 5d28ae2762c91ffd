/*
 * Shapes the home-screen reply: BillsInformationsResponseResult holds BillInformationData, which
 * nests user details, a statistics block of description/value/color rows, and the button flags.
 */
using System.Collections.Generic;
//Possible types of request answer
namespace Core_2
{
	public class ButtonsHomeStatus
	{
		public bool payments { get; set; }
		public bool tools { get; set; }
		public bool door_to_door { get; set; }
		public bool eco_island { get; set; }		
		public bool distributors { get; set; }

		/// <summary>
		/// A plain field filled after deserialization by GetBillsInformationsRequestCommand from
		/// the flags above; it is null until then, and stays null when the reply had no buttons
		/// block.
		/// </summary>
		public List<int> ButtonsList;
	}
	public class StatsInfo
	{
		public string desc { get; set; }
		public string value { get; set; }
		public string color { get; set; }
	}
	public class UserStatistics
	{
		public string title { get; set; }
		public List<StatsInfo> rows { get; set; }
	}
	public class UserInfo
	{
		public string name { get; set; }
		public string FirstName {get; set;}
		public string LastName {get; set;}
		public string fiscal_code { get; set; }
		public string address { get; set; }
		public string town { get; set; }
	}
	public class BillInformationData
	{
		public string invoices { get; set; }
		public string points { get; set; }
		public bool show_points { get; set; }
		public UserStatistics statistics { get; set; }
		public UserInfo user { get; set; }
		public ButtonsHomeStatus buttons { get; set; }
	}
	public class BillsInformationsResponseResult : ResponseResult
	{
		public BillInformationData data { get; set; }
	}
}

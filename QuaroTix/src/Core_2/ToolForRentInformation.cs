//Possible types of request answer
namespace Core_2
{
	/// <summary>
	/// One tool entry in the tools-for-rent list reply; every field, including delivery and img, is
	/// carried as a string.
	/// </summary>
	public class ToolForRentInformation
	{
		public string address { get; set; }
		public string town { get; set; }
		public string delivery { get; set; }
		public string id_consumer { get; set; }
		public string bar_code { get; set; }
		public string description { get; set; }
		public string surname_name { get; set; }
		public string img { get; set; }
	}
}

using System.Collections.Generic;

namespace Core_2
{
	/// <summary>
	/// A report of the user: its title, date, state text and the images of the report and of its
	/// state.
	/// </summary>
	public class SegnalationStateInformation
	{
		public string ID { get; set; }
		public string Title { get; set; }
		public string Date { get; set; }
		public string StateDescription { get; set; }
		public string ImgSource { get; set; }
		public string State { get; set; }
	}

	public class MySegnalationsResponseData
	{
		public List<SegnalationStateInformation> list { get; set; }
	}

	public class MySegnalationsResponseResult : ResponseResult
	{
		public bool IsEmpty
		{
			get { return (this.data.list == null) || (this.data.list.Count == 0); }
		}

		public MySegnalationsResponseData data { get; set; }
	}
}

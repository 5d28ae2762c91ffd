/*
 * Models the garbage list reply: GarbageListResponseResult wraps GarbageData, whose takings list
 * holds one GarbageInformation per entry, with every field kept as a string.
 */
using System.Collections.Generic;

namespace Core_2
{
	//Infos
	public class GarbageInformation
	{
		public string address { get; set; }
		public string town { get; set; }
		public string take_date { get; set; }
		public string take_time { get; set; }
		public string bar_code { get; set; }
		public string img { get; set; }
		public string quantity { get; set; }
		public string id_consumer { get; set; }
		public string description { get; set; }
		public string surname_name { get; set; }
	}

	//Answer	
	public class GarbageData
	{
		public List<GarbageInformation> takings { get; set; }
	}
	public class GarbageListResponseResult : ResponseResult
	{ 		
		public GarbageData data { get; set; }
		/// <summary>
		/// True for a null or empty takings list; data itself must be non-null, since it is
		/// dereferenced directly.
		/// </summary>
		public bool IsEmpty
		{ 
			get
			{
				return (data.takings == null || data.takings.Count == 0);
			}
		}
	}
}

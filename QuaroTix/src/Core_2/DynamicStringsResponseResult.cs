using System.Collections.Generic;

namespace Core_2
{
	public class DynamicStringsResponseData
	{
		public Dictionary<string, string> DynamicStrings { get; set; }
	}

	/// <summary>
	/// The server texts, by key.
	/// </summary>
	public class DynamicStringsResponseResult : ResponseResult
	{
		public DynamicStringsResponseData data { get; set; }
	}
}

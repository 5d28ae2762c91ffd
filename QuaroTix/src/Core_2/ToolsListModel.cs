/*
 * Wraps the tools-for-rent reply: the result holds a data object whose tools list IsEmpty reports
 * as null or zero-length.
 */
using System.Collections.Generic;
//Possible types of request answer
namespace Core_2
{
	public class ToolsForRentData
	{
		public List<ToolForRentInformation> tools { get; set; }
	}
	
	public class ToolsForRentResponseResult : ResponseResult
	{
		public ToolsForRentData data { get; set; }
		public bool IsEmpty
		{ 
			get
			{
				return (data.tools == null || data.tools.Count == 0);
			}
		}
	}
}

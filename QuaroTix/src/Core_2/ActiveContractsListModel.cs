/*
 * Holds the deserialized reply for the active-contracts request: the result wraps a data object
 * with a contract list, and IsEmpty is true when that list is null or has no items.
 */
using System.Collections.Generic;

namespace Core_2
{
	//Answer
	public class ActiveContractsData
	{
		public List<ActiveContractInformation> contracts { get; set; }
	}
	public class ActiveContractsListResponseResult : ResponseResult
	{
		public ActiveContractsData data { get; set; }
		public bool IsEmpty
		{ 
			get
			{
				return (data.contracts == null || data.contracts.Count == 0);
			}
		}
	}

	//Infos
	public class ActiveContractInformation
	{
		public string contract_id { get; set; }
		public string title { get; set; }
		public string description { get; set; }
	}
}

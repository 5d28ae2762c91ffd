/*
 * Reply result whose IsEmpty is true when the deliveries list is null or empty.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class EcoIslandListResponseResult : ResponseResult
	{
		public bool IsEmpty { get { return (data.deliveries == null || data.deliveries.Count == 0); } }

		public EcoIslandListData data { get; set; }
	}
}

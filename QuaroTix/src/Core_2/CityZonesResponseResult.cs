/*
 * Reply naming the town and zone found for a request, as id and name pairs inside data.
 */
namespace Core_2
{
	public class CityAndZoneResponseData
	{
		public string TownID {
			get;
			set;
		}
		public string TownName {
			get;
			set;
		}
		public string ZoneID {
			get;
			set;
		}
		public string ZoneName {
			get;
			set;
		}
	}
	public class CityZonesResponseResult:ResponseResult
	{
		public CityAndZoneResponseData data {
			get;
			set;
		}
	}
}

/*
 * Reply listing towns: data holds a list of town entries, each with an id and a label.
 */
using System.Collections.Generic;

namespace Core_2
{
	public class CityDescription
	{
		public string idtown
		{
			get ;
			set ;
		}

		public string label
		{
			get ;
			set ;
		}
	}

	public class CityListResponseData
	{
		public List <CityDescription> towns
		{
			get ;
			set ;
		}
	}

	public class CityListResponseResult:ResponseResult
	{
		public bool IsEmpty
		{
			get {

				// Assumes data is set; a null towns list and a zero-length towns list both count
				// as empty.
				return ((this.data.towns == null) || (this.data.towns.Count == 0));
			}
		}

		public CityListResponseData data
		{
			get ;
			set ;
		}
			
	}

}

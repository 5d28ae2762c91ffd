using System.Collections.Generic;

namespace Core_2
{
	public class CitiesListConfigResponseData
	{
		public List<string> TownNames { get; set; }
	}

	/// <summary>
	/// The names of the covered towns.
	/// </summary>
	public class CitiesListConfigResponseResult : ResponseResult
	{
		public CitiesListConfigResponseData data { get; set; }
	}
}

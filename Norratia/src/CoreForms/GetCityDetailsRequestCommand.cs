/*
 * Turns either a city name or a latitude/longitude pair into a Google geocoding query and fetches
 * it over HTTP. It deserializes the JSON reply into the caller's type T and marks it as
 * successful. The classes below mirror the nesting of that JSON: results hold geometry, geometry
 * holds location, and location holds lat and lng. A failure during the request yields default(T)
 * rather than an exception.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Newtonsoft.Json;
using Norratia.Forms;

namespace CoreForms
{
	public class GetCityDetailsRequestCommand : INetworkRequestCommand
	{
		
		public GetCityDetailsRequestCommand()
		{
		
		}

		public async override Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
		{
			string google_url = "";

			// A city name wins over coordinates; with neither present the address part of the
			// query stays empty.
			if(iArgs.HasParam (ParamsInfo.PK_CONFIG_CITY_NAME))
			{
				google_url = (string)iArgs.GetParam ( ParamsInfo.PK_CONFIG_CITY_NAME);
			} 
			else if(iArgs.HasParam (ParamsInfo.PK_CONFIG_LAT) && iArgs.HasParam (ParamsInfo.PK_CONFIG_LONG))
			{
				// ToString follows the current culture, so a comma decimal such as 9,19 becomes
				// 9.19, and the pair is sent as "45.46 9.19".
				string lon_strip = ((double)iArgs.GetParam (ParamsInfo.PK_CONFIG_LONG)).ToString().Replace(",", ".");

				google_url = ((double)iArgs.GetParam (ParamsInfo.PK_CONFIG_LAT)).ToString().Replace(",", ".") + " " + lon_strip;
			}
							
			string locale =  (string)iArgs.GetParam (ParamsInfo.PK_LANG);
			string googlePlacesAPIKey = "YOUR_GOOGLE_API_KEY";

			string g_url = ServerUrlSetting.Apply(string.Format("https://maps.google.com/maps/api/geocode/json?address=" + google_url + "&ka&sensor=false&language=" + locale + "&key=" + googlePlacesAPIKey
			                                                 ,google_url));

			HttpClient client = new HttpClient () {
				BaseAddress = new System.Uri(g_url),
				Timeout = new System.TimeSpan(0,0,20)
			};

			// Timeouts, network errors and JSON errors are caught here, so the method falls
			// through to return default(T), which is null for reference types.
			try
			{
				HttpResponseMessage  HttpResponse = await client.GetAsync (g_url);

				var contents = await HttpResponse.Content.ReadAsStringAsync();
				var retObj = JsonConvert.DeserializeObject<T>(contents);
				(retObj as GoogleCityDetailsResponseResult).success = true;

				return retObj;
			}
			catch (System.Exception ex)
			{
				string dbg = ex.Message;
			}

			return default(T);
		}
	}

	/// <summary>
	/// Property names mirror the JSON keys of a Google geocoding result, e.g.
	/// results[0].geometry.location.lat.
	/// </summary>
	public class GoogleCityDetailsResponseResult : ResponseResult {
		public System.Collections.Generic.List <GoogleCityDetailsData> results {
			get;
			set;
		}
	}

	public class GoogleCityLatLngData {
		public double lat {
			get;
			set;
		}
		public double lng {
			get;
			set;
		}
	}
	public class GoogleCityGeometryData {
		public GoogleCityLatLngData location {
			get;
			set;
		}
	}
	public class GoogleCityDetailsData {
		public GoogleCityGeometryData geometry {
			get;
			set;
		}
		public string place_id {
			get;
			set;
		}
		public string formatted_address {
			get;
			set;
		}
	}
}

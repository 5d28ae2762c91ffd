/*
 * Asks the Google Places autocomplete service for cities matching a typed name, limited to Italy
 * and localized by the language parameter. The returned predictions are deserialized into T and
 * marked successful. Unlike the details command, there is no try/catch, so network or parsing
 * errors reach the caller.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace CoreForms
{
	public class GetCitySuggestionsRequestCommand : INetworkRequestCommand
	{
		/// <summary>
		/// Host part of the request URL. The endpoint appended to it starts with a slash, so this
		/// value should not end with one.
		/// </summary>
		string m_BaseAddress;
		public GetCitySuggestionsRequestCommand (string iBaseAddress)
		{
			m_BaseAddress = iBaseAddress;
		}

		public async override Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
		{
			string cityName = (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_CITY_NAME);
			string locale =  (string)iArgs.GetParam (ParamsInfo.PK_LANG);
			string googlePlacesAPIKey = "YOUR_GOOGLE_API_KEY";
			this.m_EndPointUrl = "/maps/api/place/autocomplete/json?input="  + cityName + "&types=(cities)&components=country:it"+ "&language=" + locale + "&key=" + googlePlacesAPIKey ;

			HttpClient client = new HttpClient () {
				BaseAddress = new System.Uri(this.m_BaseAddress + this.m_EndPointUrl),
				Timeout = new System.TimeSpan(0,0,20)
			};
			
			HttpResponseMessage  HttpResponse = await client.GetAsync (this.m_BaseAddress + this.m_EndPointUrl);
			var contents = await HttpResponse.Content.ReadAsStringAsync();
			var retObj = JsonConvert.DeserializeObject<T>(contents);
			
			(retObj as GooglePlacesResponseResult).success = true;
			
			return retObj;
		}
	}


	public class GooglePlacesResponseResult : ResponseResult
	{
		/// <summary>
		/// An ObservableCollection lets a list view bind to the suggestions directly.
		/// </summary>
		public ObservableCollection<GooglePlacesModel> predictions { get; set; }

	
	}

	public class GooglePlacesModelCityDetails {
		public string main_text { get; set; }


	}
	public class GooglePlacesModel {

		public string description { get; set; }
		public string place_id { get; set; }
		public GooglePlacesModelCityDetails structured_formatting { get; set; }


	}
}

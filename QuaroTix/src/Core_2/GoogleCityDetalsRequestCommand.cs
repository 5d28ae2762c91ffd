/*
 * Runs a Google Geocoding lookup for an address or a coordinate pair and returns the matches.
 * Execute builds a fresh client and request on every call, sends them synchronously and maps the
 * reply into a GoogleCityDetailsResponseResult. On success it parses the JSON "results" array into
 * typed entries. On failure it sets a status that tells an empty reply apart from a non-empty one.
 */
using CoreForms;
using RestSharp;

namespace Core_2 {
    public class GoogleCityDetalsRequestCommand : INetworkRequestCommand {

        private ResponseResult m_rrResponseResult;


        public GoogleCityDetalsRequestCommand () { }

        /// <summary>
        /// Geocodes PK_CONFIG_ADDRESS or, without one, the point PK_CONFIG_LAT/PK_CONFIG_LONG, in
        /// the request's language. Google's reply carries no success flag, so a reply that arrived
        /// is a success.
        /// </summary>
        public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
        {
            // When no address is given, the point is formatted with the invariant culture so that
            // decimals always use a dot. For example, 45.5 and 9.2 become "45.5 9.2", while a
            // culture such as Italian would produce "45,5 9,2".
            string l_Address = iArgs.HasParam (ParamsInfo.PK_CONFIG_ADDRESS)
                ? (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_ADDRESS)
                : string.Format (System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", iArgs.GetParam (ParamsInfo.PK_CONFIG_LAT), iArgs.GetParam (ParamsInfo.PK_CONFIG_LONG));

            // Unlike the other commands, this one takes no injected client. It creates a new
            // client and request on each call, so nothing carries over between calls.
            m_cRestClient = new RestClient (CoreForms.ServerUrlSetting.Apply ("https://maps.googleapis.com/"));
            m_rRequest = new RestRequest ("maps/api/geocode/json", Method.GET);
            m_rRequest.AddQueryParameter ("address", l_Address);
            m_rRequest.AddQueryParameter ("language", (string)iArgs.GetParam (ParamsInfo.PK_LANG));
            m_rRequest.AddQueryParameter ("key", GOOGLE_API_KEY);

            // Only "results" is read: Google's own "status" text is no RESPONDSTATUS.
            RestResponse rep = (RestResponse)m_cRestClient.Execute (m_rRequest);
            GoogleCityDetailsResponseResult ret = new GoogleCityDetailsResponseResult ();
            // Completed means a reply arrived and was read. It does not depend on the HTTP status
            // code.
            ret.success = rep.ResponseStatus == ResponseStatus.Completed;
            if (ret.success)
                ret.results = Newtonsoft.Json.Linq.JObject.Parse (rep.Content)["results"]?.ToObject<System.Collections.Generic.List<GoogleCityDetailsData>> ();
            else
                ret.Status = string.IsNullOrEmpty (rep.Content) ? ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR : ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR;
            m_rrResponseResult = ret;
            return ret;
        }

        /// <summary>
        /// Sent as the "key" query parameter on every request.
        /// </summary>
        private const string GOOGLE_API_KEY = "YOUR_GOOGLE_API_KEY";
    }

	/// <summary>
	/// Holds the geocoding matches in the order Google returned them. The list is null when the
	/// call failed or when the reply had no "results" member.
	/// </summary>
	public class GoogleCityDetailsResponseResult : ResponseResult {
		public System.Collections.Generic.List <GoogleCityDetailsData> results {
			get;
			set;
		}
	}
}

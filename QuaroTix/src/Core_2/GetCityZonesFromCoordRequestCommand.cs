/*
 * Sends the serialized arguments to the city-zone URL and returns the typed reply with code and
 * status filled; when the body does not deserialize, an empty CityZonesResponseResult carries the
 * status instead.
 */
using RestSharp;
 
namespace Core_2
{
	public class GetCityZonesFromCoordRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetCityZonesFromCoordRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETCITYZONE);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			// Arguments go onto the request before it runs; the request built in the constructor
			// is reused on every call.
			this.SerializeArguments (iArgs);			

			RestResponse <CityZonesResponseResult> rep = (RestResponse <CityZonesResponseResult>)this.m_cRestClient.Execute <CityZonesResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new CityZonesResponseResult ();
			}

			this.FillResponseCodeStatus <CityZonesResponseResult>(rep, ref ret);
			m_rrResponseResult = (CityZonesResponseResult) ret;

			return ret;
		}

		#endregion
	}
}

/*
 * Fetches the town list for the serialized arguments and returns the typed reply with its response
 * code and status filled.
 */
using RestSharp;
 

namespace Core_2
{
	public class GetCityListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetCityListRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETCITYLIST);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);

			 
			RestResponse<CityListResponseResult> rep = (RestResponse<CityListResponseResult>)this.m_cRestClient.Execute <CityListResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			// A reply that failed to deserialize becomes an empty result, so the status can still
			// be recorded on it.
			if (ret == null) {
				ret = new CityListResponseResult ();
			}

			this.FillResponseCodeStatus <CityListResponseResult >(rep, ref ret);
			m_rrResponseResult = ret;
			 
			return ret;
		}

		#endregion
	}
}

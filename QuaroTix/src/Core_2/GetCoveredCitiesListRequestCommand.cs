using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Fetches the names of the towns the service covers.
	/// </summary>
	public class GetCoveredCitiesListRequestCommand : INetworkRequestCommand
	{
		public GetCoveredCitiesListRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETCITIESLIST_CONFIG);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<CitiesListConfigResponseResult> (iArgs);
		}
	}
}

using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Fetches the server texts for the keys in PK_STRINGS_KEY_LIST.
	/// </summary>
	public class GetDynamicStringsRequestCommand : INetworkRequestCommand
	{
		public GetDynamicStringsRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETDYNAMICSTRINGS);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<DynamicStringsResponseResult> (iArgs);
		}
	}
}

using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Sends the name and picture of an item missing from the dictionary.
	/// </summary>
	public class SendGarbageSuggestionRequestCommand : INetworkRequestCommand
	{
		public SendGarbageSuggestionRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SENDGARBAGESUGG);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<ResponseResult> (iArgs);
		}
	}
}

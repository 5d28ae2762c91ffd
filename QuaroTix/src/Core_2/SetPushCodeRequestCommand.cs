using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Sends the push token and player id of this device.
	/// </summary>
	public class SetPushCodeRequestCommand : INetworkRequestCommand
	{
		public SetPushCodeRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SETPUSHCODE);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<ResponseResult> (iArgs);
		}
	}
}

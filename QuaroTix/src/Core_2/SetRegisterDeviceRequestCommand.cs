/*
 * The endpoint request is made once in the constructor; each Execute hands its arguments to
 * ExecuteAndFill and returns a plain ResponseResult with no typed data.
 */
using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Registers the device for push notifications.
	/// </summary>
	public class SetRegisterDeviceRequestCommand : INetworkRequestCommand
	{
		public SetRegisterDeviceRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SETREGDEVICE);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<ResponseResult> (iArgs);
		}
	}
}

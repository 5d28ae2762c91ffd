/*
 * The request is built once in the constructor; each Execute hands its arguments to ExecuteAndFill
 * typed as MySegnalationsResponseResult, whose IsEmpty is true for a null or empty list.
 */
using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Fetches the user's reports with their state.
	/// </summary>
	public class GetMySegnalationsListRequestCommand : INetworkRequestCommand
	{
		public GetMySegnalationsListRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETMYSEGNALATIONLIST);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<MySegnalationsResponseResult> (iArgs);
		}
	}
}

using RestSharp;

namespace Core_2
{
	public class GetContractsListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;
		public GetContractsListRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETACTIVECONTRACTS);
		}

		/// <summary>
		/// Sends no contract id; the contract list is what the selection is chosen from.
		/// </summary>
		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			SerializeArguments(iArgs);

			//=========
			//Execute
			RestSharp.RestResponse<ActiveContractsListResponseResult> l_rResponse = (RestSharp.RestResponse<ActiveContractsListResponseResult>)m_cRestClient.Execute<ActiveContractsListResponseResult>(m_rRequest);

			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new ActiveContractsListResponseResult();
			}

			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);

			m_rrResponseResult = (ActiveContractsListResponseResult)l_rrResponseResult;

			return l_rrResponseResult;
		}
	}
}

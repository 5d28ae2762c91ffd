using RestSharp;

namespace Core_2
{
	public class GetToolsForRentListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;
		public GetToolsForRentListRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETTOOLSLIST);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			// The selected contract id from FrontController is always sent, overwriting any value
			// set by the caller.
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);

			SerializeArguments(iArgs);

			//Execute
			RestSharp.RestResponse<ToolsForRentResponseResult> l_rResponse = (RestSharp.RestResponse<ToolsForRentResponseResult>)m_cRestClient.Execute<ToolsForRentResponseResult>(m_rRequest);
			
			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new ToolsForRentResponseResult();
			}
			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			m_rrResponseResult = (ToolsForRentResponseResult)l_rrResponseResult;
						
			return l_rrResponseResult;
		}
	}
}

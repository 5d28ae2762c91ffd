using RestSharp;
namespace Core_2
{
	public class GetGarbageListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;
		public GetGarbageListRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETGARBAGELIST);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			// Uses the contract selected in FrontController, so results follow the current
			// selection.
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);

			SerializeArguments(iArgs);
			
			//=========
			//Execute
			RestSharp.RestResponse<GarbageListResponseResult> l_rResponse = (RestSharp.RestResponse<GarbageListResponseResult>)m_cRestClient.Execute<GarbageListResponseResult>(m_rRequest);
				
			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new GarbageListResponseResult();
			}
			
			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			m_rrResponseResult = (GarbageListResponseResult)l_rrResponseResult;
				
			return l_rrResponseResult;
		}
	}
}

using RestSharp;
using RestSharp.Deserializers;
namespace Core_2
{
	public class GetEcoIslandListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;
		public GetEcoIslandListRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETECOISLAND); 
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			// iArgs must not be null here; the selected contract id is added before serialization.
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);

			SerializeArguments(iArgs);
			
			//Execute
			RestSharp.RestResponse<EcoIslandListResponseResult> l_rResponse = (RestSharp.RestResponse<EcoIslandListResponseResult>)m_cRestClient.Execute<EcoIslandListResponseResult>(m_rRequest);
				
			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new EcoIslandListResponseResult();
			}
			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			m_rrResponseResult = (EcoIslandListResponseResult)l_rrResponseResult;
				
			return l_rrResponseResult;
		}
	}
}

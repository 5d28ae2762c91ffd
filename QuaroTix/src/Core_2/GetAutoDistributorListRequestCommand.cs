/*
 * Fetches the auto-distributor list for the selected contract. The constructor builds the request
 * once, and Execute adds the contract ID, serializes the arguments, runs the call synchronously
 * and returns a typed result.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class GetAutoDistributorListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public GetAutoDistributorListRequestCommand(RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETAUTODISTRIBUTOR);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);
			SerializeArguments(iArgs);
			RestResponse<AutoDistributorListResponseResult> rs_res = (RestResponse<AutoDistributorListResponseResult>)m_cRestClient.Execute<AutoDistributorListResponseResult>(m_rRequest);
			ResponseResult crRes = rs_res.Data;
			// A body that did not deserialize still yields an object, so FillResponseCodeStatus
			// can record the status on it.
			if (crRes == null)
				crRes = new AutoDistributorListResponseResult();
			FillResponseCodeStatus(rs_res, ref crRes);
			m_rrResponseResult = (AutoDistributorListResponseResult)crRes;
			return crRes;

		}
	}
}

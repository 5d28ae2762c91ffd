/*
 * Fetches the paid-invoices list for the contract in
 * FrontController.Instance.ContractCodeSelected. The request is built once in the constructor, and
 * each Execute adds the contract ID, serializes the arguments and runs the call synchronously.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class GetPaymentDoneListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public GetPaymentDoneListRequestCommand(RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETPAYMENTDONE);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);
			SerializeArguments(iArgs);
			RestResponse<PaymentInformationResponseResult> rs_res = (RestResponse<PaymentInformationResponseResult>)m_cRestClient.Execute<PaymentInformationResponseResult>(m_rRequest);
			ResponseResult crRes = rs_res.Data;
			// An empty or undecodable body is replaced by a new result, so the status can still be
			// filled in on it.
			if (crRes == null)
				crRes = new PaymentInformationResponseResult();
			FillResponseCodeStatus(rs_res, ref crRes);
			m_rrResponseResult = (PaymentInformationResponseResult)crRes;
			return crRes;

		}
	}
}

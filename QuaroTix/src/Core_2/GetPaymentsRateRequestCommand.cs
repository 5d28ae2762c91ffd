/*
 * Fetches the installment list for the selected contract, reusing the request built in the
 * constructor. Execute appends the contract ID, serializes the arguments, calls the client
 * synchronously and returns a PaymentRatesListResponseResult.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class GetPaymentsRateRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public GetPaymentsRateRequestCommand(RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GETPAYMENTRATE);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			iArgs.AddParam(ParamsInfo.PK_CONTRACT_ID, FrontController.Instance.ContractCodeSelected);
			SerializeArguments(iArgs);
			RestResponse<PaymentRatesListResponseResult> rs_res = (RestResponse<PaymentRatesListResponseResult>)m_cRestClient.Execute<PaymentRatesListResponseResult>(m_rRequest);
			ResponseResult crRes = rs_res.Data;
			if (crRes == null)
				crRes = new PaymentRatesListResponseResult();
			// Runs the same way on a decoded result and on its replacement, using the raw
			// response.
			FillResponseCodeStatus(rs_res, ref crRes);
			m_rrResponseResult = (PaymentRatesListResponseResult)crRes;
			return crRes;

		}
	}
}

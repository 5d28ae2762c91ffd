/*
 * Requests a payment PDF for the serialized arguments. The typed reply, or an empty
 * PaymentPdfResponseResult when nothing deserialized, gets its response code and status filled and
 * is returned, with the PDF left in data.pdf as the server sent it.
 */
using RestSharp;
 
namespace Core_2
{
	public class GetPaymentPdfRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetPaymentPdfRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETPAYMENTPDF);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);
			
			RestResponse<PaymentPdfResponseResult> rep = (RestResponse<PaymentPdfResponseResult>)this.m_cRestClient.Execute <PaymentPdfResponseResult>(this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new PaymentPdfResponseResult ();
			}

			this.FillResponseCodeStatus <PaymentPdfResponseResult>(rep, ref ret);
			m_rrResponseResult = (PaymentPdfResponseResult) ret;

			return ret;
		}

		#endregion
	}
}

/*
 * Fetches HTML for a web view. The serialized arguments go to the web-view URL, and the typed
 * reply carrying HtmlContent, or an empty result when nothing deserialized, is returned with its
 * response code and status filled.
 */
using RestSharp;
 
namespace Core_2
{
	public class GetWebViewRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetWebViewRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETWEBVIEW);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);			

			RestResponse <WebViewCodeResponseResult> rep = (RestResponse <WebViewCodeResponseResult>)this.m_cRestClient.Execute <WebViewCodeResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new WebViewCodeResponseResult ();
			}

			this.FillResponseCodeStatus <WebViewCodeResponseResult>(rep, ref ret);
			m_rrResponseResult = (WebViewCodeResponseResult) ret;

			return ret;
		}

		#endregion
	}
}

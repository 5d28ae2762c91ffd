/*
 * Marks notifications as read on the server for the serialized arguments and returns the plain
 * ResponseResult with code and status filled; the user model is not touched.
 */
using RestSharp;
 
namespace Core_2
{
	public class SetNotificationAsReadedRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public SetNotificationAsReadedRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SETNOTSREAD);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);			

			RestResponse <ResponseResult> rep = (RestResponse <ResponseResult>)this.m_cRestClient.Execute <ResponseResult> (this.m_rRequest);
			
			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new ResponseResult ();
			}

			this.FillResponseCodeStatus <ResponseResult>(rep, ref ret);
			m_rrResponseResult = ret;

			return ret;
		}

		#endregion
	}
}

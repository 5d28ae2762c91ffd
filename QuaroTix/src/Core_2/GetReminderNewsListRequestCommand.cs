/*
 * Fetches the list of reminder and news notifications for the serialized arguments. It substitutes
 * an empty ReminderNewsListResponseResult when the body does not deserialize, so the response code
 * and status can still be recorded. Callers can test IsEmpty on the result, which also handles a
 * missing data block.
 */
using RestSharp;
 
namespace Core_2
{
	public class GetReminderNewsListRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetReminderNewsListRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_REMINDERNEWS);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);
			
			RestResponse<ReminderNewsListResponseResult> rep = (RestResponse<ReminderNewsListResponseResult>)this.m_cRestClient.Execute <ReminderNewsListResponseResult>(this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new ReminderNewsListResponseResult ();
			}

			this.FillResponseCodeStatus <ReminderNewsListResponseResult>(rep, ref ret);
			m_rrResponseResult = (ReminderNewsListResponseResult) ret;

			return ret;
		}

		#endregion
	}
}

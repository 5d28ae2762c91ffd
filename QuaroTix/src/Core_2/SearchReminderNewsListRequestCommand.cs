using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Searches the reminder and news list. A query shorter than MIN_SEARCH_LENGTH is refused
	/// without a call, with RS_REMINDER_NEWS_SEARCH_MIN_ERROR.
	/// </summary>
	public class SearchReminderNewsListRequestCommand : INetworkRequestCommand
	{
		public const int MIN_SEARCH_LENGTH = 3;

		public SearchReminderNewsListRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_REMINDERNEWS_SEARCH);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			string l_Query = (string)iArgs.GetParam (ParamsInfo.PK_NEWSREMINDER_SEARCH_QUERY);
			if (l_Query == null || l_Query.Trim ().Length < MIN_SEARCH_LENGTH)
			{
				return new ReminderNewsListResponseResult () { Status = ResponseResult.RESPONDSTATUS.RS_REMINDER_NEWS_SEARCH_MIN_ERROR };
			}
			return ExecuteAndFill<ReminderNewsListResponseResult> (iArgs);
		}
	}
}

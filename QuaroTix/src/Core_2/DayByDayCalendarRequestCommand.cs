using RestSharp;

namespace Core_2
{
	/// <summary>
	/// Fetches the week's collections, day by day, for the configured zone and category.
	/// </summary>
	public class DayByDayCalendarRequestCommand : INetworkRequestCommand
	{
		public DayByDayCalendarRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETDAYBYDAYCALENDAR);
		}

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			return ExecuteAndFill<DayByDayCalendarResponseResult> (iArgs);
		}
	}
}

/*
 * Fetches garbage categories. The arguments are serialized onto the request built for the
 * categories URL, and the call is executed. The typed reply, or an empty one if the body did not
 * deserialize, has its response code and status filled before it is returned.
 */
using RestSharp;
 namespace Core_2
{
	/// <summary>
	/// Get Categories Garbage Request Command
	/// </summary>
	public class GetCategoriesFromCityRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  

		public GetCategoriesFromCityRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GETGARBAGECAT);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);

			RestResponse<CategoriesGarbageResponseResult> rep = (RestResponse<CategoriesGarbageResponseResult>)this.m_cRestClient.Execute <CategoriesGarbageResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new CategoriesGarbageResponseResult ();
			}

			this.FillResponseCodeStatus <CategoriesGarbageResponseResult>(rep, ref ret);
			m_rrResponseResult = (CategoriesGarbageResponseResult) ret;

			return ret;
		}

		#endregion
	}
}

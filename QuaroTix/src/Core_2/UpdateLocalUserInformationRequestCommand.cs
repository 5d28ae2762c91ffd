/*
 * Sends user settings and, after a successful reply, copies into the user model each notification
 * flag the arguments carry. The garbage and news keys are each optional, and a missing key leaves
 * that local flag unchanged.
 */
using RestSharp;
 
namespace Core_2
{
	public class UpdateLocalUserInformationRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public UpdateLocalUserInformationRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SETNOTONOFF);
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

			if (ret.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
			{
				// HasParam guards each read; e.g. arguments holding only the news key set to false
				// change only NotificationNews to false and save once.
				if (iArgs.HasParam (ParamsInfo.PK_NOTIFIC_ONOFF_GARBAGE)) {
					bool enabled = (bool)iArgs.GetParam (ParamsInfo.PK_NOTIFIC_ONOFF_GARBAGE);
					iUserInfoModel.NotificationDoorToDoor = enabled;
					iUserInfoModel.SaveOnDisk ();
				}
				if (iArgs.HasParam (ParamsInfo.PK_NOTIFIC_ONOFF_NEWS)) {
					bool enabled = (bool)iArgs.GetParam (ParamsInfo.PK_NOTIFIC_ONOFF_NEWS);
					iUserInfoModel.NotificationNews = enabled;
					iUserInfoModel.SaveOnDisk ();
				}
			}


			return ret;
		}

		#endregion
	}
}

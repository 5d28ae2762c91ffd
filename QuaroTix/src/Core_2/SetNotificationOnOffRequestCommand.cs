/*
 * Turns a notification kind on or off on the server, then mirrors the change in the user model.
 * PK_SETTINGS_NOT_TYPE picks which flag, door-to-door garbage or news, and PK_SETTINGS_ENABLED
 * gives the value. Local flags change only after a successful reply.
 */
using RestSharp;
 
namespace Core_2
{
	public class SetNotificationOnOffRequestCommand : INetworkRequestCommand
	{

		public SetNotificationOnOffRequestCommand (RestClient iRestClient)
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

			if (ret.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
			{
				// The two type checks are independent, and a type matching neither constant
				// changes nothing locally. The enabled value must be a boxed bool or the cast
				// throws.
				if ((string)iArgs.GetParam(ParamsInfo.PK_SETTINGS_NOT_TYPE) == ParamsInfo.PK_NOTIFIC_ONOFF_GARBAGE)
				{
					bool enabled = (bool)iArgs.GetParam(ParamsInfo.PK_SETTINGS_ENABLED);
					iUserInfoModel.NotificationDoorToDoor = enabled;
					iUserInfoModel.SaveOnDisk();
				}
				if ((string)iArgs.GetParam(ParamsInfo.PK_SETTINGS_NOT_TYPE) == ParamsInfo.PK_NOTIFIC_ONOFF_NEWS)
				{
					bool enabled = (bool)iArgs.GetParam(ParamsInfo.PK_SETTINGS_ENABLED);
					iUserInfoModel.NotificationNews = enabled;
					iUserInfoModel.SaveOnDisk();
				}
			}

			return ret;
		}
		#endregion
	}
}

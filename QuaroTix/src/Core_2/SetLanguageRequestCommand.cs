/*
 * Changes the user's language on the server. Only when the reply status is success is the
 * requested language copied from the arguments into the user model and saved to disk; a failed
 * call leaves the local language unchanged.
 */
using RestSharp;
 
namespace Core_2
{
	public class SetLanguageRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public SetLanguageRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_SETLANGUAGE);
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
				// Reads PK_NEW_LANG from the same arguments that were sent, so the local and
				// server values agree.
				iUserInfoModel.Language = (string)iArgs.GetParam(ParamsInfo.PK_NEW_LANG);
				iUserInfoModel.SaveOnDisk ();
			}

			return ret;
		}

		#endregion
	}
}

/*
 * Logs the user out. The caller's arguments are ignored and replaced by the username and password
 * held by FrontController, and the request is sent. The local user model is then cleared and
 * saved, whatever the server answered.
 */
using RestSharp;

namespace Core_2
{
	public class LogoutRequestCommand : INetworkRequestCommand
	{

		public LogoutRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_LOGOUT);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			iArgs = new InformationData ();
			iArgs.AddParam (ParamsInfo.PK_USERNAME, FrontController.Instance.Username);
			iArgs.AddParam (ParamsInfo.PK_USERPASSWORD, FrontController.Instance.Password);

			this.SerializeArguments (iArgs);

			RestResponse<ResponseResult> rep = (RestResponse<ResponseResult>)this.m_cRestClient.Execute <ResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new ResponseResult ();
			}

			this.FillResponseCodeStatus <ResponseResult>(rep, ref ret);

			//CLEAN USER
			iUserInfoModel.ContractCodeSelected = "";
			// Clearing does not depend on ret.Status, so a failed or unreachable logout still
			// leaves the device signed out.
			iUserInfoModel.UserID = "";
			iUserInfoModel.JWT = "";
			iUserInfoModel.Password = "";
			iUserInfoModel.Username="";
			iUserInfoModel.SaveOnDisk ();

			return ret;
		}

		#endregion
	}
}

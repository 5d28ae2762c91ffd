/*
 * Runs a password change. The three passwords are read from the arguments and checked locally.
 * Only when every check passes are the old and new passwords replaced in the arguments by their
 * CustomEncrypt forms and sent. The server reply, or an empty result if none deserialized, gets
 * its status filled in. On success the encrypted new password is stored in the user model and
 * written to disk. A failed local check returns the CheckConsistency result, with status set to
 * input error, without any network call.
 */
using RestSharp;
 
namespace Core_2
{
	public class ChangePasswordRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  

		public ChangePasswordRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_CHANGEPASSWORD);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			string oldPassword = (string)iArgs.GetParam (ParamsInfo.PK_USEROLDPASSWORD);
			string newPassword = (string)iArgs.GetParam (ParamsInfo.PK_USERNEWPASSWORD);
			string confirmNewPassword = (string)iArgs.GetParam (ParamsInfo.PK_USERNEWPASSWORDCONFIRM);

			var result = CheckConsistency (oldPassword,newPassword,confirmNewPassword);

			// Any failed check stops here, before the arguments are altered or the request goes
			// out.
			if (!result.success) {
				return result;
			}

			string passwordCypher = ConsistencyUtils.CustomEncrypt (newPassword);
			string oldpasswordCypher = ConsistencyUtils.CustomEncrypt (oldPassword);
			// The plain values are overwritten in place, so after this call the caller's
			// InformationData holds the encrypted forms.
			iArgs.AddParam (ParamsInfo.PK_USEROLDPASSWORD, oldpasswordCypher);
			iArgs.AddParam (ParamsInfo.PK_USERNEWPASSWORD, passwordCypher);

			this.SerializeArguments (iArgs);

			RestResponse<ChangePasswordResponseResult> rep = (RestResponse<ChangePasswordResponseResult>)this.m_cRestClient.Execute <ChangePasswordResponseResult> (this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new ChangePasswordResponseResult ();
			}

			this.FillResponseCodeStatus <ChangePasswordResponseResult>(rep, ref ret);
			m_rrResponseResult = (ResponseResult) ret;

			// A successful change keeps the encrypted new password, as a login does, for the
			// automatic login to send.
			if (ret.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS) {
				iUserInfoModel.Password = passwordCypher;
				iUserInfoModel.SaveOnDisk ();
			}

			return ret;
		}

		/// <summary>
		/// Fills one flag per rule and clears success on any failure, so the caller sees every
		/// failing rule at once rather than only the first; e.g. passwords that match but fail
		/// InputChecker give password_match_ok true and newpassword_ok false.
		/// </summary>
		ChangePasswordResponseResult CheckConsistency(string iOldPassword, string iNewPassword, string iConfirmNewPassword)
		{
			ChangePasswordResponseResult ret = new ChangePasswordResponseResult();
			ret.success = true;

			if (!string.IsNullOrEmpty(iOldPassword)||
				!string.IsNullOrEmpty(iNewPassword)||
				!string.IsNullOrEmpty(iConfirmNewPassword)
				)
			{
				ret.allfields_ok = true;

			}
			else
			{
				ret.allfields_ok = false;
				ret.success = false;
			}
				


			// Plain string equality; two null values also count as a match.
			if (iNewPassword==iConfirmNewPassword)
			{
				ret.password_match_ok = true;

			}
			else
			{
				ret.password_match_ok = false;
				ret.success = false;
			}

			if (iOldPassword!=iNewPassword)
			{
				ret.password_different_ok = true;

			}
			else
			{
				ret.password_different_ok = false;
				ret.success = false;
			}




			var oldpasswordCheck = InputChecker.CheckPassword (iOldPassword);
			var newpasswordCheck = InputChecker.CheckPassword (iNewPassword);
			var confirmnewpasswordCheck = InputChecker.CheckPassword (iConfirmNewPassword);
 
			if (oldpasswordCheck == InputChecker.PASSWORD.OK) {
				ret.oldpassword_ok = true;
			}
			else
			{
				ret.oldpassword_ok = false;
				ret.success = false;
			}

			if (newpasswordCheck == InputChecker.PASSWORD.OK) {
				ret.newpassword_ok = true;
			}
			else
			{
				ret.newpassword_ok = false;
				ret.success = false;
			}

			if (confirmnewpasswordCheck == InputChecker.PASSWORD.OK) {
				ret.confirmnewpassword_ok = true;
			}
			else
			{
				ret.confirmnewpassword_ok = false;
				ret.success = false;
			}

			if (ret.success == false) {
				ret.Status = ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR;
			}

			return ret;
		}
		#endregion
	}
}

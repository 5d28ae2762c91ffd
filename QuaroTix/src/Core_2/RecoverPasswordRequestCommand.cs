/*
 * Sends a password recovery request after validating input locally. Execute reads the username,
 * email and city ID from the arguments, and CheckConsistency fills a
 * PasswordRecoveryResponseResult with per-field flags. On any failure that result is returned with
 * RS_INPUT_ERROR and no network call is made. Otherwise the values go back into the arguments,
 * which are serialized and posted synchronously.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class RecoverPasswordRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public RecoverPasswordRequestCommand(RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_RECOVERPASSWORD);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			string sUserName = (string)iArgs.GetParam(ParamsInfo.PK_USERNAME);
			string sEmail = (string)iArgs.GetParam(ParamsInfo.PK_EMAIL);
			string sCityId = (string)iArgs.GetParam(ParamsInfo.PK_USERCITYID);

			PasswordRecoveryResponseResult rrRes = CheckConsistency(sUserName, sEmail, sCityId);
			if (!rrRes.success)
			{
				// Returning early lets the caller read the flags to see which field failed.
				return rrRes;
			}
			// The checked values are put back under the same keys before serialization.
			iArgs.AddParam(ParamsInfo.PK_USERNAME, sUserName);
            iArgs.AddParam(ParamsInfo.PK_EMAIL, sEmail);
			iArgs.AddParam(ParamsInfo.PK_USERCITYID, sCityId);
			SerializeArguments(iArgs);
			RestResponse<PasswordRecoveryResponseResult> rs_res = (RestResponse<PasswordRecoveryResponseResult>)m_cRestClient.Execute<PasswordRecoveryResponseResult>(m_rRequest);

			ResponseResult crRes = rs_res.Data;
			if (crRes == null)
				crRes = new PasswordRecoveryResponseResult();
			FillResponseCodeStatus(rs_res, ref crRes);
			m_rrResponseResult = (PasswordRecoveryResponseResult)crRes;
			return crRes;

		}
		#region Check validity

		private PasswordRecoveryResponseResult CheckConsistency(string iUserName, string iEmail, string iCityId)
		{
			PasswordRecoveryResponseResult rrRes = new PasswordRecoveryResponseResult();
			rrRes.success = true;
			if (!string.IsNullOrEmpty(iUserName) ||
			    !string.IsNullOrEmpty(iEmail))
			{
				// Passes if at least one of username and email is non-empty, though both are then
				// validated below.
				rrRes.allfields_ok = true;
			}
			else
			{
				rrRes.allfields_ok = false;
				rrRes.success = false;
			}
			if (InputChecker.CheckUsername(iUserName) == InputChecker.USERNAME.OK)
			{
				rrRes.username_ok = true;
			}
			else
			{
				rrRes.username_ok = false;
				rrRes.success = false;
			}
			if (InputChecker.CheckEmail(iEmail) == InputChecker.EMAIL.OK)
			{
				rrRes.email_ok = true;
			}
			else
			{
				rrRes.email_ok = false;
				rrRes.success = false;
			}
			if (!string.IsNullOrEmpty(iCityId))
			{
				// allfields_ok is reassigned here, so its final value reflects only the city ID;
				// success still keeps any earlier failure.
				rrRes.allfields_ok = true;
			}
			else
			{
				rrRes.allfields_ok = false;
				rrRes.success = false;
			}
			if (!rrRes.success)
			{
				rrRes.Status = ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR;
			}
			return rrRes;
		}
		#endregion
	}
} 

/*
 * Registers a user after local validation. Execute reads seven fields from the arguments, and
 * CheckConsistency runs every rule without stopping early, so the returned
 * RegistrationResponseResult flags each failing field at once. On failure that result is returned
 * with RS_INPUT_ERROR and nothing is sent. On success the output of CustomEncrypt is added under
 * the password key and the confirmation key is set again before the arguments are serialized and
 * sent synchronously.
 */
using RestSharp;
using Core_2;

namespace Core_2
{
	public class RegistrationRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public RegistrationRequestCommand(RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_REGISTRATION);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			string sUserIDCode = (string)iArgs.GetParam(ParamsInfo.PK_USERIDCODE);
			string sUserName = (string)iArgs.GetParam(ParamsInfo.PK_USERNAME);
			string sUserPass = (string)iArgs.GetParam(ParamsInfo.PK_USERPASSWORD);
			string sUserPassConfirm = (string)iArgs.GetParam(ParamsInfo.PK_USERPASSWORDCONFIRM);
			string sEmail = (string)iArgs.GetParam(ParamsInfo.PK_USEREMAIL);
			string sCity = (string)iArgs.GetParam(ParamsInfo.PK_USERCITYID);
			string sFiscalCode = (string)iArgs.GetParam(ParamsInfo.PK_USERFISCALCODE);

			RegistrationResponseResult rrRes = CheckConsistency(sUserIDCode, sUserName, sUserPass, sUserPassConfirm, sEmail, sCity, sFiscalCode);
			if (!rrRes.success)
			{
				return rrRes;
			}




			// Runs only after the match and length checks, which compare the plain-text values.
			string sPassEnc = ConsistencyUtils.CustomEncrypt(sUserPass);



			iArgs.AddParam(ParamsInfo.PK_USERPASSWORD, sPassEnc);
			// The confirmation has already been used by the match check and is not needed for the
			// request.
			iArgs.AddParam(ParamsInfo.PK_USERPASSWORDCONFIRM, "");



			SerializeArguments(iArgs);
			RestResponse<RegistrationResponseResult> rs_res = (RestResponse<RegistrationResponseResult>)m_cRestClient.Execute<RegistrationResponseResult>(m_rRequest);





			ResponseResult crRes = rs_res.Data;
			if (crRes == null)
				crRes = new RegistrationResponseResult();
			FillResponseCodeStatus(rs_res, ref crRes);
			m_rrResponseResult = (RegistrationResponseResult)crRes;
			return crRes;

		}
		#region Check Input Consistency

		/// <summary>
		/// Starts from success and clears it on each failing rule. Every rule sets its own flag, so
		/// one call reports all problems.
		/// </summary>
		private RegistrationResponseResult CheckConsistency(string iUserIDCode, string iUserName, string iUserPass, string iUserPassConfirm, string iEmail, string iCity, string iFiscalCode)
		{
			RegistrationResponseResult rrRes = new RegistrationResponseResult();
			rrRes.success = true;
			if (!string.IsNullOrEmpty(iUserIDCode) &&
				!string.IsNullOrEmpty(iUserName) &&
				!string.IsNullOrEmpty(iUserPass) &&
				!string.IsNullOrEmpty(iUserPassConfirm) &&
				!string.IsNullOrEmpty(iEmail) &&
				!string.IsNullOrEmpty(iCity) &&
				!string.IsNullOrEmpty(iFiscalCode)
			)
			{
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
			// Plain string equality, so differences in case and spacing count as a mismatch.
			if (iUserPass == iUserPassConfirm)
			{
				rrRes.password_match_ok = true;
			}
			else
			{
				rrRes.password_match_ok = false;
				rrRes.success = false;
			}
			if (InputChecker.CheckPassword(iUserPass) == InputChecker.PASSWORD.OK)
			{
				rrRes.password_ok = true;
			}
			else
			{
				rrRes.password_ok = false;
				rrRes.success = false;
			}
			// The field accepts either a 16-character fiscal code or an 11-digit VAT number. For
			// example, an 11-digit value fails the fiscal code length test and is then checked by
			// CheckPartitaIva.
			if (InputChecker.CheckFiscalCode(iFiscalCode) || InputChecker.CheckPartitaIva(iFiscalCode))
			{
				rrRes.fiscalcode_ok = true;
			}
			else
			{
				rrRes.fiscalcode_ok = false;
				rrRes.success = false;
			}
			if (!rrRes.success)
			{
				// Marks the result as an input error, the same status
				// RecoverPasswordRequestCommand uses for its local check.
				rrRes.Status = ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR;
			}
			return rrRes;
		}
		#endregion
	}
}

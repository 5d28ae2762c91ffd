/*
 * Runs account and search commands of the Core_2 front controller with inputs that fail its own
 * checks, and asserts the status and the per-field flags on the result. Each test builds its
 * parameters through Execute; the last one parses a server error code on a bare ResponseResult
 * instead.
 */
using Core_2;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The account commands check their input before any call: a refused input comes back with its
	/// status although no server answers here.
	/// </summary>
	public class AccountChecksTests
	{
		/// <summary>
		/// Adds each pair to a fresh InformationData in the order given, then makes one call to the
		/// FrontController singleton. Callers cast the result to the command's own result type, and
		/// a wrong cast would throw InvalidCastException.
		/// </summary>
		static ResponseResult Execute(CommandType.COMMANDREQUEST iType, params (string, object)[] iParams)
		{
			InformationData l_Data = new InformationData();
			foreach ((string l_Key, object l_Value) in iParams)
				l_Data.AddParam(l_Key, l_Value);
			return FrontController.Instance.Execute(iType, l_Data);
		}

		[Fact]
		public void Login_WithAnEmptyField_AsksToFillItIn()
		{
			// Only the password is empty here; username and city are filled in.
			ResponseResult l_Result = Execute(CommandType.COMMANDREQUEST.CR_ASYNC_LOGIN,
				(ParamsInfo.PK_AUTOLOGIN, false), (ParamsInfo.PK_USERNAME, "mariorossi"), (ParamsInfo.PK_USERPASSWORD, ""), (ParamsInfo.PK_USERCITYID, "1"));

			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_ERROR_MUSTFILLTEXT, l_Result.Status);
		}

		[Fact]
		public void Registration_MarksEachWrongField()
		{
			// Two inputs are wrong on purpose: the passwords differ and the e-mail has no @. The
			// username is valid, so username_ok must be true while the other two flags are false.
			RegistrationResponseResult l_Result = (RegistrationResponseResult)Execute(CommandType.COMMANDREQUEST.CR_ASYNC_REGISTRATION,
				(ParamsInfo.PK_USERIDCODE, "C001"), (ParamsInfo.PK_USERNAME, "mariorossi"), (ParamsInfo.PK_USERPASSWORD, "password1"),
				(ParamsInfo.PK_USERPASSWORDCONFIRM, "password2"), (ParamsInfo.PK_USEREMAIL, "not-an-email"), (ParamsInfo.PK_USERCITYID, "1"),
				(ParamsInfo.PK_USERFISCALCODE, "RSSMRA80A01H501U"));

			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR, l_Result.Status);
			Assert.True(l_Result.username_ok);
			Assert.False(l_Result.email_ok);
			Assert.False(l_Result.password_match_ok);
		}

		[Fact]
		public void ChangePassword_ChecksEachPasswordLength()
		{
			// The old password passes, while "short" (5 characters) fails both new fields even
			// though the two match.
			ChangePasswordResponseResult l_Result = (ChangePasswordResponseResult)Execute(CommandType.COMMANDREQUEST.CR_ASYNC_CHANGEPASSWORD,
				(ParamsInfo.PK_USEROLDPASSWORD, "oldpassword"), (ParamsInfo.PK_USERNEWPASSWORD, "short"), (ParamsInfo.PK_USERNEWPASSWORDCONFIRM, "short"));

			Assert.False(l_Result.success);
			Assert.True(l_Result.oldpassword_ok);
			Assert.False(l_Result.newpassword_ok);
			Assert.False(l_Result.confirmnewpassword_ok);
		}

		[Fact]
		public void RecoverUsername_RefusesAWrongEmail()
		{
			PasswordRecoveryResponseResult l_Result = (PasswordRecoveryResponseResult)Execute(CommandType.COMMANDREQUEST.CR_ASYNC_USERNAMERECOVERY,
				(ParamsInfo.PK_EMAIL, "mario.rossi@"), (ParamsInfo.PK_USERCITYID, "1"));

			Assert.False(l_Result.success);
			Assert.False(l_Result.email_ok);
		}

		[Fact]
		public void NewsSearch_ShorterThanTheMinimum_IsRefused()
		{
			// The query "ab" has only two characters.
			ResponseResult l_Result = Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SEARCHREMINDERNEWSLIST,
				(ParamsInfo.PK_NOTIFICATION_TYPE, 0), (ParamsInfo.PK_NOT_PAGECOUNT, 0), (ParamsInfo.PK_NEWSREMINDER_SEARCH_QUERY, "ab"));

			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_REMINDER_NEWS_SEARCH_MIN_ERROR, l_Result.Status);
		}

		[Fact]
		public void ServerErrorCode_BecomesItsStatus()
		{
			// errCode is set by hand, not read from a reply, and SetAndParseCodeError maps "4" to
			// the status asserted below.
			ResponseResult l_Result = new ResponseResult() { errCode = "4" };
			l_Result.SetAndParseCodeError();
			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_REGISTRATION_USERNAME_EXISTS, l_Result.Status);
			Assert.False(l_Result.IsSuccess());
		}
	}
}

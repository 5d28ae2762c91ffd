/*
 * Drives the app's request commands directly, outside the phone, and checks which status each
 * failure maps to. The failures are a refused login, a path the test backend does not serve, and a
 * loopback port expected to refuse connections. The refused connection is checked on both client
 * layers.
 */
using System;
using System.Threading.Tasks;
using Core_2;
using RestSharp;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The error paths the jobs rest on, through the app's client code against the backend stand-in.
	/// </summary>
	[Collection("Phone")]
	public class ServerErrorPathsTests
	{
		static string Backend => TestSetup.Backend;

		[Fact]
		public void Login_WithAWrongPassword_IsAnAuthenticationError()
		{
			InformationData l_Data = new InformationData();
			l_Data.AddParam(ParamsInfo.PK_AUTOLOGIN, false);
			l_Data.AddParam(ParamsInfo.PK_USERNAME, "mario.rossetti");
			l_Data.AddParam(ParamsInfo.PK_USERPASSWORD, "NotThePassword1");
			l_Data.AddParam(ParamsInfo.PK_USERCITYID, "1");

			// The login goes through the front controller, so the following check can confirm that
			// no user was left logged in.
			ResponseResult l_Result = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_LOGIN, l_Data);

			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_AUTHENTICATION_ERROR, l_Result.Status);
			Assert.False(FrontController.Instance.IsUserLoggedInQuanefen());
		}

		[Fact]
		public void APathTheServerLacks_IsFileNotFound()
		{
			// The backend answers but has nothing at this path, so the status is file-not-found
			// rather than a connection error.
			GetCityListRequestCommand l_Command = new GetCityListRequestCommand(new RestClient(Backend + "/v9/nothing-here/"));

			// Execute takes the profile by ref; these tests read only the status.
			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_FILE_NOT_FOUND, l_Command.Execute(new InformationData(), ref s_Profile).Status);
		}

		[Fact]
		public void ARefusedConnection_IsAConnectionError()
		{
			// Port 9 on loopback is expected to refuse, so the request fails before any HTTP
			// answer.
			GetCityListRequestCommand l_Command = new GetCityListRequestCommand(new RestClient("http://127.0.0.1:9/"));

			Assert.Equal(ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR, l_Command.Execute(new InformationData(), ref s_Profile).Status);
		}

		[Fact]
		public async Task ARefusedConnection_OnTheFormsSide_IsErrorCode1000()
		{
			CoreForms.INetworkRequestCommand l_Command;
			// The variable changes only around the constructor and is restored in finally; Execute
			// runs after the restore, so the test depends on the command taking its address when
			// built.
			Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, "http://127.0.0.1:9");
			try
			{
				l_Command = new CoreForms.GenericNetworkRequestCommand("surveys", CoreForms.INetworkRequestCommand.ARGS_TYPE.FORM_DATA);
			}
			finally
			{
				Environment.SetEnvironmentVariable(CoreForms.ServerUrlSetting.VARIABLE_NAME, TestSetup.Backend);
			}

			CoreForms.ResponseResult l_Result = await l_Command.Execute<CoreForms.ResponseResult>(new CoreForms.InformationData(), new CoreForms.CustomRef<CoreForms.UserInfoModel>());

			Assert.False(l_Result.success);
			// A refused connection must surface as the timeout error code.
			Assert.Equal(CoreForms.ResponseResult.ERR_REQUEST_TIMEOUT, l_Result.errCode);
		}

		/// <summary>
		/// One shared profile serves as the ref argument for the commands above.
		/// </summary>
		static UserInfoModel s_Profile = new UserInfoModel();
	}
}

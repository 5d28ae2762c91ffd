namespace Core_2
{
	public class LoginRequestCommand : INetworkRequestCommand
	{
		public LoginRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_LOGIN);
		}

		/// <summary>
		/// On auto-login the credentials come from FrontController and are written back into iArgs,
		/// so the serialized request carries the same username and city id as a manual login.
		/// </summary>
		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			string l_sUserName = "";
			string l_sUserPass = "";
			string l_sCityId = "";

			// The cast throws if PK_AUTOLOGIN is missing or not a bool, so every caller must set
			// it.
			bool l_bAutoLogin = (bool)iArgs.GetParam(ParamsInfo.PK_AUTOLOGIN);
			if (l_bAutoLogin == true)
			{
				l_sUserName = FrontController.Instance.Username;
				l_sUserPass = FrontController.Instance.Password;
				l_sCityId = FrontController.Instance.WintarifSignupCityId;
				iArgs.AddParam(ParamsInfo.PK_USERNAME, l_sUserName);
				iArgs.AddParam(ParamsInfo.PK_USERCITYID, l_sCityId);
			}
			else
			{
				l_sUserName = (string)iArgs.GetParam(ParamsInfo.PK_USERNAME);
				l_sUserPass = (string)iArgs.GetParam(ParamsInfo.PK_USERPASSWORD);
				l_sCityId = (string)iArgs.GetParam(ParamsInfo.PK_USERCITYID);
			}
		
			//Check input
			if (CheckConsistency(l_sUserName, l_sUserPass, l_sCityId) == ResponseResult.RESPONDSTATUS.RS_ERROR_MUSTFILLTEXT)
			{
				//Failure
				return new ResponseResult() { Status = ResponseResult.RESPONDSTATUS.RS_ERROR_MUSTFILLTEXT, success = false };
			}			

			// The stored password is already encrypted, so only a password typed by the user goes
			// through CustomEncrypt; encrypting twice would send a value the server cannot match.
			string l_sEncodedPass = "";
			if (l_bAutoLogin == false)
			{
				//We can not encrypt on autologin because the pwd is encrypt when we saved it in FrontController
				l_sEncodedPass = ConsistencyUtils.CustomEncrypt(l_sUserPass);
			}
			else 
			{
				l_sEncodedPass = l_sUserPass;
			}
		
			// Overwrites the plain password in iArgs with the encoded one before serialization, so
			// the plain text is never sent.
			iArgs.AddParam (ParamsInfo.PK_USERPASSWORD, l_sEncodedPass);
			SerializeArguments (iArgs);
				
			//Execute
			RestSharp.RestResponse<LoginResponseResult> l_rResponse = (RestSharp.RestResponse<LoginResponseResult>)m_cRestClient.Execute<LoginResponseResult>(m_rRequest);

			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			// A null Data means the body could not be deserialized; the empty result keeps the
			// default status until FillResponseCodeStatus sets it from the response.
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new LoginResponseResult();
			}
			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			m_rrResponseResult = (LoginResponseResult)l_rrResponseResult;

			// The user model is only touched on success; on any other status it keeps its previous
			// values.
			if (l_rrResponseResult.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
			{
				//If success save them in memory to reuse for other requests
				iUserInfoModel.UserID = l_rResponse.Data.data.iduser;
				iUserInfoModel.Username = l_sUserName;
				// The encoded password is what gets stored, which is why auto-login must skip
				// encryption.
				iUserInfoModel.Password = l_sEncodedPass;  
				iUserInfoModel.WintarifCityID = l_sCityId;
				iUserInfoModel.JWT = l_rResponse.Data.data.jwt;
				iUserInfoModel.WebSession = l_rResponse.Data.data.ws;
				//In case of new UserInfoModel object, we need to fill with old infos previously saved on disk (it is mandatory to update new models)
				if (UtilsSerializer.FileExists() == true)
				{
					UserInfoModel l_rPersistedModel = UtilsSerializer.GetDeserializedObject();
					iUserInfoModel.ContractCodeSelected = l_rPersistedModel.ContractCodeSelected;
					iUserInfoModel.UserPushCode = l_rPersistedModel.UserPushCode;
				}
				//Now save the updated object on disk
				iUserInfoModel.SaveOnDisk();
			}
			
			return l_rrResponseResult;
		}
		/// <summary>
		/// Any empty or null username, password or city id fails the check; no format is validated
		/// here.
		/// </summary>
		ResponseResult.RESPONDSTATUS CheckConsistency(string iUserName, string iUserPass, string iCityId)
		{
			if (string.IsNullOrEmpty(iUserName) || string.IsNullOrEmpty(iUserPass) || string.IsNullOrEmpty(iCityId))
			{
				return ResponseResult.RESPONDSTATUS.RS_ERROR_MUSTFILLTEXT;					
			}

			return ResponseResult.RESPONDSTATUS.RS_SUCCESS;
		}

		private ResponseResult m_rrResponseResult;
	}
}

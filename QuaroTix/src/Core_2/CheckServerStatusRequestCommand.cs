namespace Core_2
{
	//Check server status
	public class CheckServerStatusRequestCommand : INetworkRequestCommand
	{
		/// <summary>
		/// Sent as PK_SERVERCODE on every status check.
		/// </summary>
		private static readonly string m_sServerCode = "0";
		public CheckServerStatusRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_CHECKSERVERSTATUS);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			// Null args are allowed here, unlike the other commands, because the only parameter
			// sent is added below.
			if (iArgs == null)
			{
				iArgs = new InformationData();
			}
			iArgs.AddParam(ParamsInfo.PK_SERVERCODE, m_sServerCode);
			SerializeArguments(iArgs);
				
			RestSharp.RestResponse<ServerStatusResponseResult> l_rResponse = (RestSharp.RestResponse<ServerStatusResponseResult>)m_cRestClient.Execute<ServerStatusResponseResult>(m_rRequest);
				
			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			// On a null body the default status is RS_SUCCESS until FillResponseCodeStatus
			// replaces it.
			if (l_rrResponseResult == null)
			{
				//In this case we are really in trouble!
				l_rrResponseResult = new ServerStatusResponseResult();
			}

			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			//Set as model
			m_rrResponseResult = (ServerStatusResponseResult)l_rrResponseResult;

			return l_rrResponseResult;
		}
		private ServerStatusResponseResult m_rrResponseResult;
	}
}

/*
 * Maps each request type to a command object and runs it on demand. The constructor builds one
 * RestClient on the service root. Init then creates the commands once, handing all but one of them
 * that shared client. ExecuteRequest looks up the command for a type and runs it under a lock on
 * that command. Init must run before ExecuteRequest, or every lookup misses and returns null.
 * Results come back typed as the base ResponseResult, and callers cast them to the reply type the
 * command produced.
 */
using System;
using RestSharp;
using System.Collections.Generic;
using RestSharp.Deserializers;
using Android.App;

namespace Core_2
{
	//Take the responsibility to create the rest calls and parse answers
	public class NetworkCommandsManager : ICommandManager
	{
		/// <summary>
		/// Holds one long-lived command per request type; entries are added only in Init and never
		/// removed here.
		/// </summary>
		protected Dictionary<CommandType.COMMANDREQUEST, INetworkRequestCommand> m_dCommands = new Dictionary<CommandType.COMMANDREQUEST, INetworkRequestCommand>();
		public NetworkCommandsManager() : base()
		{
			// Base address for every command that takes this client; their relative paths from
			// NetworkRequestStaticConfig resolve against it.
			m_cRestClient = new RestClient(NetworkRequestStaticConfig.REST_SERVICE_URL);
		}

		public override void Init()
		{
			// Repeated Init calls keep the existing command objects instead of replacing them; the
			// flag is set only after every entry has been added.
			if (m_bAlreadyInit == false)
			{
				//Create the requests commands

				//LOGIN/REGISTRATION/etc...
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_LOGIN] = new LoginRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_LOGOUT] = new LogoutRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_HOMEINFORMATION] = new GetBillsInformationsRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_REGISTRATION] = new RegistrationRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_PASSWORDRECOVERY] = new RecoverPasswordRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_USERNAMERECOVERY] = new RecoverUsernameRequestCommand(m_cRestClient);				
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_CHANGEPASSWORD] = new ChangePasswordRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_TOOLSFORRENTINFO] = new GetToolsForRentListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_ACTIVECONTRACTS] = new GetContractsListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GARBAGELIST] = new GetGarbageListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_ECOISLANDLIST] = new GetEcoIslandListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTDONE] = new GetPaymentDoneListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTRATES] = new GetPaymentsRateRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETAUTODISTRIBUTORS] = new GetAutoDistributorListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYLIST] = new GetCityListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTPDF] = new GetPaymentPdfRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETHOMEGARBAGEINFO] = new GetHomeMainInfoRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETDYNAMICSTRING] = new GetDynamicStringsRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETCITIESCONFIG] = new GetCoveredCitiesListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETDAYBYDAYCALENDAR] = new DayByDayCalendarRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETMYSEGNALATIONSLIST] = new GetMySegnalationsListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETSENGLATIONDETAIL] = new GetSegnalationDetailRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETREMINDERNEWSLIST] = new GetReminderNewsListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SEARCHREMINDERNEWSLIST] = new SearchReminderNewsListRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETWEBVIEW] = new GetWebViewRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTASREAD] = new SetNotificationAsReadedRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTONOFF] = new SetNotificationOnOffRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SETLANGUAGE] = new SetLanguageRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYZONE] = new GetCityZonesFromCoordRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_GETCATFROMCITY] = new GetCategoriesFromCityRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG] = new FillUserConfigurationRequestCommand(m_cRestClient);				
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SENDGARBAGESUGGESTION] = new SendGarbageSuggestionRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SETREGISTERDEVICE] = new SetRegisterDeviceRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_SETPUSHCODE] = new SetPushCodeRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_UPDATECONTRACTSELECTION] = new UpdateContractSelectionRequestCommand(m_cRestClient);
				m_dCommands[CommandType.COMMANDREQUEST.CR_ASYNC_CHECKSERVERSTATUS] = new CheckServerStatusRequestCommand(m_cRestClient);
				// This is the only entry constructed without the shared RestClient.
				m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS] = new GoogleCityDetalsRequestCommand();

				m_bAlreadyInit = true;
			}
		}
	
		/// <summary>
		/// Returns the command's result, or null when no command is registered for iType, so
		/// callers must check for null before reading Status. iUserInfoModel is passed through by
		/// ref to the command, which may update it; login writes the user ID, token and credentials
		/// into it.
		/// </summary>
		public override ResponseResult ExecuteRequest(CommandType.COMMANDREQUEST iType, InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			if (m_dCommands.ContainsKey(iType))
			{
				// A command reuses its one request object, so it serves one call at a time.
				lock (m_dCommands[iType])
					return m_dCommands[iType].Execute(iArgs, ref iUserInfoModel);
			}
			else
			{
				// An unknown type is only logged to the console; no exception is thrown, and the
				// null below is what the caller sees.
				System.Console.WriteLine("!!!Error, iType: " + iType.ToString() + " Not Found!");
				return null;
			}
		}
		
		/// <summary>
		/// Created once in the constructor and shared by the commands, so they all target the same
		/// service root.
		/// </summary>
		protected RestClient m_cRestClient;
	}
}

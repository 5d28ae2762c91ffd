using System;
using RestSharp.Deserializers;
namespace Core_2
{
	//REMEMBER THIS CLASS IS VERY IMPORTANT BECAUSE OF REST SHARP DESERIALIZATION!
	//IN THIS WAY MAPS JSON KEYS "errKey" (that came from server instead) TO OUR MODEL FIELD "errKey"
	public class ResponseResult
	{
		public ResponseResult()
		{
		}

		//RestSharp deserialization
		public string errCode { get; set; }
		public bool success  { get; set; }

		/// <summary>
		/// Throws if errCode is null or not numeric; a numeric code outside RESPONDSTATUS is still
		/// cast and yields an unnamed enum value.
		/// </summary>
		public void SetAndParseCodeError()
		{ 
			int l_iErrorKeyAsInt = System.Int32.Parse(this.errCode);
			m_enCurrentStatus = (Core_2.ResponseResult.RESPONDSTATUS)l_iErrorKeyAsInt;
		}

		//Enumeration for error codes
		//First responde error codes
		public enum RESPONDSTATUS
		{
			/// <summary>
			/// Success is 200, so a default-constructed result counts as success until a status is
			/// assigned.
			/// </summary>
			RS_SUCCESS = 200,
			RS_AUTHENTICATION_ERROR = 2,
			RS_NOTFOUND_ERROR = 1,
			RS_REGISTRATION_GENERIC_ERROR = 3,
			RS_REGISTRATION_USERNAME_EXISTS = 4,
			RS_REGISTRATION_ID_CONSUMER_NOT_FOUND= 5,
			RS_REGISTRATION_ID_CONSUMER_TOWN_MISMATCH = 6,
			RS_REGISTRATION_COD_FISC_ID_CONSUMER_MISMATCH = 7,
			RS_REGISTRATION_ALREADY_DONE = 8,
			RS_REGISTRATION_GEOLOCAL_ERROR = 9,
			RS_NOT_IMPLEMENTED_REMOTE_API = 10,
			RS_CONNECTION_ERROR = 100,
			RS_INPUT_ERROR = 101,
			RS_FILE_NOT_FOUND = 102,
			RS_GENERIC_ERROR = 500,
			//Second responde error codes (Android only)
			RS_ERROR_MUSTFILLTEXT = 600,
			RS_ERROR_WRONGEMAIL = 601,
			RS_REMINDER_NEWS_SEARCH_MIN_ERROR = 602,

			//New response codes
			RS_APPMUSTBEUPDATE = 700,
			RS_APPMUSTBERECONFIGURED = 701,
		}
		//Internal error codes
		public ResponseResult.RESPONDSTATUS Status { 
			get
			{
				return m_enCurrentStatus;
			}
			set
			{
				m_enCurrentStatus = value;
			}
		}
		/// <summary>
		/// Defaults to success, so a result whose status is never set reports success.
		/// </summary>
		private ResponseResult.RESPONDSTATUS m_enCurrentStatus = ResponseResult.RESPONDSTATUS.RS_SUCCESS;

		public bool IsSuccess()
		{
			return (this.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS);
		}

		public override string ToString ()
		{
			return string.Format ("[Parsed: Success_code={0}, Status={1}]", success, Status);
		}
	}
	public class UserInfoResponseResult : ResponseResult
	{

		public UserInfoResponseResult() : base()
		{
		}

		public string userid { get; set; }
		public string imgurl { get; set; }

	}
	public class ServerStatusResponseData
	{
		public enum SERVER_STATUS
		{
			SS_OK = 0,
			SS_MUSTUPDATE = 1,
			SS_MAINTENANCE = 2,
			SS_CHECKERROR = 3
		}

		public SERVER_STATUS ServerStatus
		{
			get
			{
				return GetServerStatusFromString(serverStatusCode);
			}
		}
		public string serverStatusCode {get; set;}


		//Util method
		public static SERVER_STATUS GetServerStatusFromString(string iCode)
		{
			switch(iCode)
			{
				case "0":
					return SERVER_STATUS.SS_OK;
				case "1":
					return SERVER_STATUS.SS_MUSTUPDATE;
				case "2":
					return SERVER_STATUS.SS_MAINTENANCE;
				default:
					return SERVER_STATUS.SS_CHECKERROR;
			}
		}	
	}

	public class ServerStatusResponseResult : ResponseResult
	{
		public ServerStatusResponseResult() : base()
		{
		}
		
		//REMEMBER THIS CLASS IS VERY IMPORTANT BECAUSE OF REST SHARP DESERIALIZATION!
		//IN THIS WAY MAPS JSON KEYS "errKey" (that came from server instead) TO OUR MODEL FIELD "errKey"

		public ServerStatusResponseData data { get; set; }
	}
}

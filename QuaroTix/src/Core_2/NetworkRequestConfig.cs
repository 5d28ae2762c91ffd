/*
 * Central constants for the REST layer: a base URL, the service root built on it, and relative
 * endpoint paths that request commands pass to CreateRequest. It also holds one writable local
 * flag and a local file name.
 */
namespace Core_2
{
	public static class NetworkRequestStaticConfig
	{
		/// <summary>
		/// Being static readonly, this value passes through ServerUrlSetting.Apply once, when the
		/// class is first used; every later read sees that result.
		/// </summary>
		public static readonly string BASE_URL = CoreForms.ServerUrlSetting.Apply("https://be1.backend.example/v9/");
		public static readonly string REST_AUTH_PASS = "<REST_AUTH_PASS>";
		/// <summary>
		/// Depends on BASE_URL being declared above it: static field initializers run in textual
		/// order, so moving this line up would concatenate a null base.
		/// </summary>
		public static readonly string REST_SERVICE_URL = BASE_URL+"wintarif/";

		/// <summary>
		/// Relative paths resolved by RestSharp against REST_SERVICE_URL, the client's base; for
		/// example, login becomes the service root followed by users/login.
		/// </summary>
		public static readonly string REST_URL_LOGIN = "users/login";
		public static readonly string REST_URL_LOGOUT = "users/logout";
		public static readonly string REST_URL_REGISTRATION = "users/register";
		public static readonly string REST_URL_RECOVERPASSWORD = "users/resetpass";
		public static readonly string REST_URL_RECOVERUSERNAME = "Users/usernamerecovery";
		public static readonly string REST_URL_CHANGEPASSWORD = "users/updatepass";
		public static readonly string REST_URL_HOMEINFORMATION = "users/home";

		public static readonly string REST_URL_GETTOOLSLIST = "tools/all";
		public static readonly string REST_URL_GETACTIVECONTRACTS = "contracts/all";
		public static readonly string REST_URL_GETGARBAGELIST = "garbages/all";
		public static readonly string REST_URL_GETECOISLAND = "islands/all";
		public static readonly string REST_URL_GETPAYMENTDONE = "invoices/all";		
		public static readonly string REST_URL_GETPAYMENTRATE = "invoices/payments";
		public static readonly string REST_URL_GETAUTODISTRIBUTOR = "distributors/all";
		public static readonly string REST_URL_GETCITYLIST = "users/towns";
		public static readonly string REST_URL_GETPAYMENTPDF = "documents/getpdfurl";
		public static readonly string REST_URL_GARBAGEHOMEINFO = "homepages";
		public static readonly string REST_URL_SETNOTONOFF = "users/settings";
		public static readonly string REST_URL_SETLANGUAGE = "contents/changelang";
		public static readonly string REST_URL_GETCITYZONE = "users/geolocate";
		public static readonly string REST_URL_GETGARBAGECAT = "users/getCategoryList";
		public static readonly string REST_URL_FILLUSERINFO = "users/setUserConfiguration";
		public static readonly string REST_URL_SENDGARBAGESUGG = "dictionaries/suggest";

		//V2
		public static readonly string REST_URL_REMINDERNEWS = "notifications";
		/// <summary>
		/// Equal in value to REST_URL_REMINDERNEWS, so both the list and search requests go to the
		/// same endpoint path.
		/// </summary>
		public static readonly string REST_URL_REMINDERNEWS_SEARCH = "notifications";		
		public static readonly string REST_URL_GETWEBVIEW = "contents";
		public static readonly string REST_URL_SETNOTSREAD = "notifications/read";
		//V4
		public static readonly string REST_URL_SETREGDEVICE = "notifications/pushwoshRegisterDevice";
		public static readonly string REST_URL_SETPUSHCODE = "notifications/savePushCode";
		public static readonly string REST_URL_GETCITIESLIST_CONFIG = "users/townNames";

		//V5
		public static readonly string REST_URL_CHECKSERVERSTATUS = "server/checkstatus";
		public static readonly string REST_URL_GETDYNAMICSTRINGS = "contents/getDynamicStrings";

		//V6
		public static readonly string URL_QUANEFENWEBSITE = "http://www.vendor.example/web/index.php";

		//V7
		public static readonly string REST_URL_GETDAYBYDAYCALENDAR = "distributors/all";

		//V9
		public static readonly string REST_URL_GETMYSEGNALATIONLIST = "invoices/all";
		/// <summary>
		/// Shares its value with REST_URL_GETMYSEGNALATIONLIST and REST_URL_GETPAYMENTDONE, so
		/// these three names resolve to one path.
		/// </summary>
		public static readonly string REST_URL_GETSEGNALATIONDETAIL = "invoices/all";

		//Wintarif payment
		public static readonly string WINTARIF_PAYMENT_URL = "http://www.payments.example/app/paydemo/index.html";
	}

	public static class LocalRequestStaticConfig
	{
		/// <summary>
		/// The only writable member in these two classes; as a plain static it is shared across the
		/// process rather than per instance.
		/// </summary>
		public static bool IS_APP_IN_BACKGROUND = false;

		//Local request static infor
		public static readonly string LOCAL_USERINFO_FILENAME = "userinfo.xml";
	}
}

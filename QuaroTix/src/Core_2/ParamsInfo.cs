/*
 * One key/value entry of an InformationData payload, plus a table of static constants used as
 * payload key names, as fixed values for those keys, and as integer codes. The PK_ fields are
 * public static and not readonly; the PV_, ID_ACTIVITY_ and IC_ fields are readonly. Several key
 * strings are shared by two constants. InformationData treats equal key strings as one entry, so
 * each such pair overwrites itself when both are put in the same payload.
 */
using System;

namespace Core_2
{
	public class ParamsInfo
	{

		/// <summary>
		/// Key and value are stored as given; nothing here rejects a null key.
		/// </summary>
		public ParamsInfo (string iKey, object iParam)
		{
			this.key = iKey;
			this.param = iParam;
		}

		public string key {get; set;}
		public object param {get; set;}


		//Fields Parametri

		public static String PK_CHAT_BACKUP = "chatBackup";
		/// <summary>
		/// Added automatically by the InformationData constructor whenever UserID is non-empty, so
		/// setting it again only replaces that entry.
		/// </summary>
		public static String PK_USERID = "iduser"; // Lasciato come iduser perchè così è nel sorgente
		public static String PK_USERNAME = "username";
		public static String PK_USERSURNAME = "userSurname";
		/// <summary>
		/// Same string as PK_EMAIL, so both constants address one entry in a payload.
		/// </summary>
		public static String PK_USEREMAIL = "email";
        public static String PK_USERFISCALCODE = "fiscal_code";
        public static String PK_USERADDRESS = "useraddress";
		public static String PK_USERPASSWORD = "password";
		public static String PK_USERPASSWORDCONFIRM = "passwordconfirm";
		/// <summary>
		/// Same string as PK_CONFIG_CITY_ID; adding both leaves only the later value.
		/// </summary>
		public static String PK_USERCITYID = "idTown";
		/// <summary>
		/// Differs from PK_CONFIG_CITY_NAME only in case; keys compare case-sensitively, so
		/// "townname" and "TownName" are two separate entries.
		/// </summary>
		public static String PK_USERCITYNAME = "townname";
		public static String PK_USERIDCODE = "id_consumer";
		public static String PK_USERAVATARURL = "userAvatarURL";
		public static String PK_EMAIL = "email";
		public static String PK_PAGECOUNT = "page";
		/// <summary>
		/// This and PK_AUTHKEY are set on every payload by the InformationData constructor.
		/// </summary>
		public static String PK_DEVICE_ID = "deviceId";
		public static String PK_AUTHKEY = "authKey";
		public static String PK_SERVERCODE = "serverCode";
		/// <summary>
		/// This and PK_KEY_JAVAWEBTOKEN are added by the constructor only when a user ID exists.
		/// </summary>
		public static String PK_KEY_WEBSESSION = "ws";
		public static String PK_KEY_JAVAWEBTOKEN = "jwt";
		public static String PK_CONTRACT_ID = "contract_id";
		/// <summary>
		/// These four are values rather than key names: distinct strings "0" to "3", not in the
		/// order of the constant names.
		/// </summary>
		public static String PK_PAYMENT_OK = "2";
		public static String PK_PAYMENT_EXPIRED = "1";
        public static String PK_PAYMENT_ALMOST_EXPIRED = "0";
		public static String PK_PAYMENT_FORCED = "3";
		public static String PK_CONTRACT_ACTIVE = "activecontract";
		/// <summary>
		/// Same string as PK_PAYMENT_ACTIVITY_PAYTYPE.
		/// </summary>
		public static String PK_PAYMENT_TYPE = "state";
		public static String PK_INVOICE_ID = "invoice_id";
		public static String PK_USEROLDPASSWORD = "oldpsw";
		public static String PK_USERNEWPASSWORD = "newpsw";
		public static String PK_USERNEWPASSWORDCONFIRM = "confirmnewpsw";
		public static String PK_DIALOGMESSAGE = "dialogmessage";
		public static String PK_AUTOLOGIN = "autologin";
		public static String PK_PDF_ID = "pdf_id";
		public static String PK_NOT_PAGECOUNT = "pagecount";
		/// <summary>
		/// Same string as PK_WEBVIEWTYPE, so the two cannot coexist in one payload.
		/// </summary>
		public static String PK_NOTIFICATION_TYPE = "type";

		public static String PK_NOTIFICATION_ID = "idNotification";

		/// <summary>
		/// Same string as PK_HTML_CONTENT_ID.
		/// </summary>
		public static String PK_NOTIFICATION_ID_CONTENT = "idContent";

		public static String PK_NOTIFICATION_TITLE = "nottitle";
		public static String PK_WEBVIEWTYPE = "type";
		public static String PK_MUSTLOGIN = "mustlogin";
		public static String PK_NOTIFIC_ONOFF_GARBAGE = "garbage";
		public static String PK_NOTIFIC_ONOFF_NEWS = "news";
		public static String PK_CONFIG_LONG = "longitude";
		public static String PK_CONFIG_LAT = "latitude";
		public static String PK_CONFIG_GENERIC = "generic";
		public static String PK_CONFIG_ZONE_ID = "idZone";
		/// <summary>
		/// The CONFIG name keys are capitalized, unlike most keys here; the exact case must match
		/// what is read back.
		/// </summary>
		public static String PK_CONFIG_ZONE_NAME = "ZoneName";
		public static String PK_CONFIG_CITY_ID = "idTown";
		public static String PK_CONFIG_CITY_NAME = "TownName";
		public static String PK_CONFIG_CATEGORY_ID = "idCategory";
		public static String PK_CONFIG_CATEGORY_NAME = "CategoryName";



		public static String PK_BUNDLETOFILL = "bundle";
		public static String PK_SUGGEST_NAME = "name";
		public static String PK_SUGGEST_IMG_BASE64 = "imageBase64";
		public static String PK_LIST_IDS = "idlist";
		public static String PK_GARBAGE_TITLE = "title";
		public static String PK_ISREGISTRATION = "isRegistration";
		/// <summary>
		/// The key for the device type. The int codes below and PV_OS_IOS / PV_OS_ANDROID carry the
		/// same numbers, 1 and 3. Passing the int gives a JSON number and passing the string gives
		/// a JSON string.
		/// </summary>
		public static String PK_DEVICETYPE = "so";
        public static String PK_HTML_CONTENT_ID = "idContent";
		public static String PK_HTML_CONTENT_TYPE = "typeContent";
		public static int   PK_DEVICE_TYPE_IOS = 1;
		public static int   PK_DEVICE_TYPE_ANDROID = 3;
		public static String PK_SETTINGS_NOT_TYPE = "notificationType";
		public static String PK_SETTINGS_ENABLED = "enabled";
		public static String PK_CONFIG_NAME = "configFormUserName";
		public static String PK_CONFIG_SURNAME = "configFormUserSurname";
		public static String PK_CONFIG_EMAIL = "configFormUserEmail";
		public static String PK_CONFIG_TELEPHONE = "configFormUserTelephone";
		public static String PK_CONFIG_ADDRESS = "configFormUserAddress";
        public static String PK_CONFIG_WINTARIF_NAME = "WintarifName";
        public static String PK_CONFIG_WINTARIF_SURNAME = "WintarifSurname";
        public static String PK_CONFIG_WINTARIF_ADRESS = "WintarifAddress";
        public static String PK_CONFIG_WINTARIF_TOWNNAME = "WintarifTownName";
		/// <summary>
		/// Content-type values kept as strings "0", "1" and "2", separate from the int codes
		/// further down.
		/// </summary>
		public static String PK_HTML_TYPE_NEWS = "0";
        public static String PK_HTML_TYPE_USEMODE = "1";
        public static String PK_HTML_TYPE_CONDITIONS = "2";
		public static String PK_SEGNALATION_ID = "SegnalationID";

		public static String PK_NEWSREMINDER_OPENTAB = "newspro_opentab";
		public static String PK_NEWSREMINDER_OPENTAB_REMINDER = "newspro_opentab_reminder";
		public static String PK_NEWSREMINDER_OPENTAB_NEWS = "newspro_opentab_news";


		/// <summary>
		/// Fifteen consecutive codes, 0 to 14, each used once within this set.
		/// </summary>
		public static int PK_NOT_TYPE_GARBAGE = 0;
		public static int PK_NOT_TYPE_WARNING = 1;
		public static int PK_NOT_TYPE_CALLSERVICE = 2;
		public static int PK_NOT_TYPE_MYCONTRACTS = 3;
		public static int PK_NOT_TYPE_NEWSWEBVIEW = 4;
		public static int PK_NOT_TYPE_NEWSRSS = 5;
		public static int PK_NOT_TYPE_DICAPPROVE = 6;
		public static int PK_NOT_TYPE_OPEN_WALL_ITEM = 7;
		public static int PK_NOT_TYPE_SURVEY = 8;
		public static int PK_NOT_TYPE_FEEDBACK = 9;
		public static int PK_NOT_TYPE_SWEEPING = 10;
		public static int PK_NOT_TYPE_DISINFESTATION = 11;
		public static int PK_NOT_TYPE_HELP = 12;
		public static int PK_NOT_TYPE_GARBAGE_RESERVATION = 13;
		public static int PK_NOT_TYPE_NEW_BARCODE_PRODUCT_ADDED = 14;


		/// <summary>
		/// Key for the free-text query of a news and reminder search.
		/// </summary>
		public static String PK_NEWSREMINDER_SEARCH_QUERY = "searchQuery";

		/// <summary>
		/// Separate build-version keys per platform, so a payload can carry either one without a
		/// clash.
		/// </summary>
		public static String PK_IOS_BUILD_VERSION = "iosBuildVersion";
        public static String PK_ANDROID_BUILD_VERSION = "androidBuildVersion";

		/// <summary>
		/// Key under which a list of dictionary string keys is sent.
		/// </summary>
		public static String PK_STRINGS_KEY_LIST = "StringKeyList";

        public static String PK_STRINGS_CALL_SERVICE_DIALOG_TITLE = "stringCallServiceDialogTitle";
        public static String PK_STRINGS_CALL_SERVICE_DIALOG_MESSAGE = "stringCallServiceDialogMessage";

        public static String PK_STRINGS_WARNING_TITLE = "stringWarningTitle";
        public static String PK_STRINGS_WARNING_MESSAGE = "stringWarningMessage";
		public static String PK_STRINGS_BULKY_TITLE = "stringBulkyTitle";
		public static String PK_STRINGS_BULKY_MESSAGE = "stringBulkyMessage";

		public static String PK_STRINGS_PRUNING_TITLE = "stringPruningTitle";
		public static String PK_STRINGS_PRUNING_MESSAGE = "stringPruningMessage";

		public static String PK_STRINGS_EXTRAORDINARY_TITLE = "stringExtraordinaryTitle";
		public static String PK_STRINGS_EXTRAORDINARY_MESSAGE = "stringExtraordinaryMessage";

		public static String PK_STRINGS_COMPOST_REQUEST_TITLE = "stringCompostRequestTitle";
		public static String PK_STRINGS_COMPOST_REQUEST_MESSAGE = "stringCompostRequestMessage";

		public static String PK_STRINGS_COMPOST_REPORT_TITLE = "stringCompostReportTitle";
		public static String PK_STRINGS_COMPOST_REPORT_MESSAGE = "stringCompostReportMessage";

		/// <summary>
		/// Named like the string keys but prefixed "value" in the key text; used as stated.
		/// </summary>
		public static String PK_STRINGS_PRUNING_MAX_FASCINE = "valuePruningMaxFascine";
		public static String PK_STRINGS_PRUNING_MAX_PRUNING = "valuePruningMaxPruning";


		/// <summary>
		/// Key for a nested argument set; the tab and flag keys below sit alongside it.
		/// </summary>
		public static String PK_FORMS_ARGS = "formsArgs";
		public static String PK_ARGS_TAB_BULKY = "hasbulkytab";
		public static String PK_ARGS_TAB_EXTRORDINARY = "hasextraordinarytab";
		public static String PK_ARGS_TAB_PRUNING = "haspruningtab";
		public static String PK_ARGS_HAS_COMPOST = "hascompost";
		public static String PK_ARGS_HAS_QUESTIONARY = "hasquestionary";
		public static String PK_ARGS_BUNDLE = "bundleargs";

		public static String PK_PUSHWOOSH_MUSTOPENNOT = "mustopennotification";

		/// <summary>
		/// Six consecutive ints, 550 to 555, each distinct within the set.
		/// </summary>
		public static int PK_CONTRACT_SELECT = 550;
		public static int PK_CONTRACT_MUST_SELECT = 551;
		public static int PK_CONNECTION_LOST = 552;
		public static int PK_CHOOSE_CITY = 553;
		public static int PK_DIALOGOPENED = 554;
		public static int PK_DIALOGOPENED_ERROR = 555;
		/// <summary>
		/// Same key string as PK_PAYMENT_TYPE; the two values below are "0" and "1".
		/// </summary>
		public static String PK_PAYMENT_ACTIVITY_PAYTYPE = "state";
		public static String PK_PAYMENT_ACTIVITY_PAYDONE = "0";
		public static String PK_PAYMENT_ACTIVITY_PAYPARTIAL = "1";


		//******** ANDROID Configurazioni di bottoni e layout DI APP ********

		public static int PK_BUTTONTYPE_PAYMENT = 0;
		/// <summary>
		/// Button codes run from 0 to 30 with no constant taking 19; each code is unique within
		/// this set.
		/// </summary>
		public static int PK_BUTTONTYPE_TOOLS = 1;
		public static int PK_BUTTONTYPE_DOORTODOOR = 2; //Porta a Porta
		public static int PK_BUTTONTYPE_ECOISLAND = 3;
		public static int PK_BUTTONTYPE_DISTRIBUTOR = 4;
		public static int PK_BUTTONTYPE_CHANGE_PASSWORD = 5;
		public static int PK_BUTTONTYPE_DICTIONARY = 6;
		public static int PK_BUTTONTYPE_WALL = 7;
		public static int PK_BUTTONTYPE_MY_ACTIVE_CONTRACTS = 8;
		public static int PK_BUTTONTYPE_JUNKER = 9;
		public static int PK_BUTTONTYPE_NOTIFICATIONS = 10;

		public static int PK_BUTTONTYPE_COMPOST = 11;
		public static int PK_BUTTONTYPE_WARNINGS = 12;
		public static int PK_BUTTONTYPE_USE_MODE = 13;
		public static int PK_BUTTONTYPE_CALENDAR = 14;
		public static int PK_BUTTONTYPE_GARBAGE_CENTER = 15;
		public static int PK_BUTTONTYPE_CONDITIONS = 16;
		public static int PK_BUTTONTYPE_GAMES = 17;
		public static int PK_BUTTONTYPE_CALLSERVICE = 18;
		public static int PK_BUTTONTYPE_SETTINGS = 20;
		public static int PK_BUTTONTYPE_GARBAGE_TYPE = 21;
		public static int PK_BUTTONTYPE_SEGNALATIONS = 22;

		public static int PK_BUTTONTYPE_STREETBINS = 23;
		public static int PK_BUTTONTYPE_DOCUMENTS = 24;
		public static int PK_BUTTONTYPE_HELP = 25;
		public static int PK_BUTTONTYPE_BOOKINGGARBAGE = 26;
		public static int PK_BUTTONTYPE_BARCODE = 27;
        public static int PK_BUTTONTYPE_SWEEPINGSERVICE = 28;
		public static int PK_BUTTONTYPE_CARPARKING = 29;
		public static int PK_BUTTONTYPE_ACHIVED_RESULTS = 30;


		/// <summary>
		/// These reuse the numbers 0 and 1 from other int sets, so compare them only against their
		/// own set.
		/// </summary>
		public static int PK_NOTIFICATION_TYPE_REMINDER = 0;
		public static int PK_NOTIFICATION_TYPE_NEWS = 1;


		//Web view types
		public static int PK_WEBVIEWTYPE_NOTIFICATION = 0;

		/// <summary>
		/// The key name for the activity to open; the two constants below are its possible string
		/// values.
		/// </summary>
		public static String PK_ACTIVITY_TO_OPEN = "activitytoopen";
		public static String PK_OPEN_RENTTOOLS = "renttools";
		public static String PK_OPEN_GARBAGES  = "garbages";
		/// <summary>
		/// Page size as a string, 10, sent as a JSON string rather than a number.
		/// </summary>
		public static readonly String PV_PAGELIMIT      = "10";
		public static readonly String PV_CAT_TYPE_PRODUCTS = "0";
		public static readonly String PV_CAT_TYPE_APPLICATIONS = "1";
		/// <summary>
		/// Readonly string forms of the same OS codes as the mutable ints PK_DEVICE_TYPE_IOS and
		/// PK_DEVICE_TYPE_ANDROID.
		/// </summary>
		public static readonly String PV_OS_IOS = "1";
		public static readonly String PV_OS_ANDROID = "3";

		/// <summary>
		/// Four readonly identifiers, "1" to "4".
		/// </summary>
		public static readonly String ID_ACTIVITY_NOTIFICATION = "1";
		public static readonly String ID_ACTIVITY_SETTINGS = "2";
		public static readonly String ID_ACTIVITY_CONTACTUS = "3";
		public static readonly String ID_ACTIVITY_SHAREBYEMAIL = "4";

		/// <summary>
		/// Readonly int equal to 1.
		/// </summary>
		public static readonly int 	IC_REGISTRATION = 1;

		/// <summary>
		/// Three distinct push keys; none clashes with another key here.
		/// </summary>
		public static String PK_PUSH_CODE = "pushCode";
		public static String PK_PUSH_TOKEN = "pushToken";
		public static String PK_PUSH_PLAYER_ID = "pushPlayerId";

		/// <summary>
		/// Filled on every payload by the InformationData constructor from
		/// FrontController.Language; PK_NEW_LANG is a different key, so both can be sent together.
		/// </summary>
		public static String PK_LANG = "lang";
		public static String PK_NEW_LANG = "new_lang";

		/// <summary>
		/// Key for an application identifier; PK_PREVIEW is independent of it.
		/// </summary>
		public static String PK_APPID = "appId";
		public static String PK_PREVIEW = "preview";

		/// <summary>
		/// Key string carried under its own name; no other constant shares it.
		/// </summary>
		public static String PK_DIALOG_MUSTUPDATE = "dialog_mustupdate";
    }
}

/*
 * Builds the key/value argument bag that callers pass to FrontController.Execute. ParamsInfo pairs
 * a string key with an arbitrary object and also holds the key names and fixed values used across
 * requests, pages and messages. InformationData keeps an ordered list of ParamsInfo and seeds it
 * with the device ID, auth key and language read from the FrontController singleton. It then
 * supports add-or-replace, lookup, presence check and removal, each done by a linear scan with
 * exact, case-sensitive string comparison of keys. Because the constructor reads the singleton,
 * FrontController.Init should run before any InformationData is created.
 */
using System;
using System.Collections.Generic;


namespace CoreForms
{
    /// <summary>
    /// One entry in an InformationData list; both properties have public setters, so a stored entry
    /// can be changed in place.
    /// </summary>
    public class ParamsInfo
    {
        /// <summary>
        /// This is a compile-time constant, unlike the fields below, which are ordinary static
        /// strings that any code can reassign.
        /// </summary>
        public const string SEGNALATION_TYPE_ID         = "IdKind";

        public ParamsInfo(string iKey, object iParam)
        {
            key = iKey;
            param = iParam;
        }

        public string key { get; set; }

        public object param { get; set; }

        /// <summary>
        /// Every InformationData constructor fills in these three keys, so callers only need to add
        /// request-specific ones.
        /// </summary>
        public static string PK_DEVICE_ID                = "deviceId";
        public static string PK_AUTHKEY                  = "authKey";
        public static string PK_LANG                     = "lang";

        public static string PK_SURVEY_ID                = "SurveyID";
        public static string PK_SURVERY_ASWERS           = "Answers";
       
        public static string PK_PAGECOUNT                = "page";

        public static string PK_COMMUNICATION_ID         = "IdCommunication";
        public static string PK_COMMUNICATION_LISTTYPE   = "ListType";

        public static string PK_CONFIG_NAME              = "configFormUserName";
        public static string PK_CONFIG_SURNAME           = "configFormUserSurname";
        public static string PK_CONFIG_EMAIL             = "configFormUserEmail";
        public static string PK_CONFIG_TELEPHONE         = "configFormUserTelephone";
        public static string PK_CONFIG_ADDRESS           = "configFormUserAddress";
        public static string PK_CONFIG_LONG              = "longitude";
        public static string PK_CONFIG_LAT               = "latitude";

        public static string PK_CONFIG_GENERIC           = "generic";
        public static string PK_CONFIG_ZONE_ID           = "idZone";
        public static string PK_CONFIG_ZONE_NAME         = "ZoneName";
        public static string PK_CONFIG_CITY_ID           = "idTown";
        public static string PK_CONFIG_CITY_NAME         = "TownName";
        public static string PK_CONFIG_CITY_NAME_SELECTED = "SelectedTown";
        public static string PK_CONFIG_PLACE_ID             = "PlaceId";

        public static string PK_CONFIG_CATEGORY_ID       = "idCategory";
        public static string PK_CONFIG_CATEGORY_NAME     = "CategoryName";

        public static string PK_CONFIG_WINTARIF_NAME     = "WintarifName";
        public static string PK_CONFIG_WINTARIF_SURNAME  = "WintarifSurname";
        public static string PK_CONFIG_WINTARIF_ADRESS   = "WintarifAddress";
        public static string PK_CONFIG_WINTARIF_TOWNNAME = "WintarifTownName";

        public static string PK_DATE                     = "Date";

        public static string PK_MYCAR_ADDRESS            = "Address";
        /// <summary>
        /// Several key names in this class share one string value; PK_MYCAR_LATITUDE, PK_LATITUDE
        /// and PK_REPORT_LATITUDE are all "Latitude". Because AddParam replaces entries by string,
        /// adding two of them to the same InformationData keeps only the last value.
        /// </summary>
        public static string PK_MYCAR_LATITUDE           = "Latitude";
        public static string PK_MYCAR_LONGITUDE          = "Longitude";
        /// <summary>
        /// PK_NOTIFICATION_ID also equals "Id", so these two keys overwrite each other within one
        /// InformationData.
        /// </summary>
        public static string PK_MYCAR_ENTRY_ID           = "Id";
        /// <summary>
        /// "Description" is shared with PK_BARCODE_DESCRIPTION and PK_REPORT_DESCRIPTION, so only
        /// one of them can be present in one InformationData.
        /// </summary>
        public static string PK_MYCAR_DESCRIPTION        = "Description";
        public static string PK_MYCAR_TITLE              = "Title";

        public static string PK_IMG_BASE64              = "ImgBase64";
        public static string PK_TYPE                    = "Type";

        /// <summary>
        /// PK_GARBAGE_BARCODE holds the same "BarCode" string, so the two collide as keys.
        /// </summary>
        public static string PK_BARCODE                 = "BarCode";
        public static string PK_BARCODE_DESCRIPTION     = "Description";

        public static string PK_TUTORIAL_COMPLETED      = "tutorial_completed";

        public static string PK_BARCODE_PRODUCT_ID      = "BarCodeProductId";

        public static string PK_NOTIFICATION_ID         = "Id";
        public static string PK_IS_TOGGLED              = "Activated";
        public static string PK_NOTIFICATION_NAME       = "Name";

        public static string PK_YEAR                    = "Year";
        public static string PK_PUSH_CODE               = "pushCode";

        /// <summary>
        /// PK_GARBAGETTYPE_ID holds the same "GarbageId" string, so the two collide as keys.
        /// </summary>
        public static string PK_GARBAGE_ID              = "GarbageId";

        public static string PK_USERNAME                = "UserName";
        public static string PK_SURNAME                 = "UserSecondName";
        public static string PK_ADDRESS                 = "UserAddress";
        public static string PK_WINTARIF_ID              = "wintarifUserId";
        public static string PK_IS_LOGGEDIN             = "isLoggedIn";
        public static string PK_PHONE                   = "Phone";

        public static string PK_FEEDBACK_ID             = "IdFeedback";
        /// <summary>
        /// Same value as PK_FEEDBACK_ID, so setting either one replaces the other.
        /// </summary>
        public static string PK_FEEDBACK_REACTION_ID    = "IdFeedback";
        public static string PK_FEEDBACK_MESSAGE        = "Message";
        public static string PK_FEEDBACK_OPENDIALOG     = "OpenDialog";

        public static string PK_LATITUDE = "Latitude";
        public static string PK_LONGITUDE = "Longitude";
        public static string PK_GARBAGE_CENTER_ID = "CenterId";

        public static string PK_POI_TYPE = "PoiType";
        public static string PK_POI_TYPE_ALL = "all";

        public static string PK_GARBAGETTYPE_ID = "GarbageId";
        public static string PK_GARBAGETYPES_ID_LIST = "GarbageIdFilter";

        public static string PK_CALENDAR_WEEK = "Week";

        public static string PK_WEBVIEW_HTML_CONTENT_ID = "WebViewHtmlContent";
        public static string PK_WEBVIEW_PAGE_TITLE = "WebPageTitle";

        public static string PK_HTML_CONTENT_TYPE = "typeContent";
        public static string PK_HTML_CONTENT_ID = "idContent";

        public static string PK_WEBVIEWTYPE = "type";
        /// <summary>
        /// These are values rather than key names, stored as strings, so any comparison against
        /// them is a text comparison, not a numeric one.
        /// </summary>
        public static string PK_WEBVIEWTYPE_NOTIFICATION = "0";
        public static string PK_WEBVIEWTYPE_TEMS_AND_CONDITIONS_TYPE_CONTENT = "1";
        public static string PK_WEBVIEWTYPE_TEMS_AND_CONDITIONS_ID_CONTENT = "0";
        
        public static string PK_GARBAGE_BARCODE = "BarCode";

        public static string IS_RICICLARIO_REQUEST = "IsRiciclarioRequest";

        public static string PK_REPORT_LATITUDE         = "Latitude";
        public static string PK_REPORT_LONGITUDE        = "Longitude";
        public static string PK_REPORT_ADDRESS          = "Address";
        public static string PK_REPORT_IMAGES           = "Images";
        public static string PK_REPORT_DESCRIPTION      = "Description";
        public static string PK_REPORT_NAME             = "Name";
        public static string PK_REPORT_SURNAME          = "Surname";
        public static string PK_REPORT_PHONE            = "Phone";
        public static string PK_REPORT_EMAIL            = "Email";
        public static string PK_REPORT_USER_CODE        = "UserCode";
        public static string PK_REPORT_IS_QUANEFEN_LOGGEDIN = "IsQuanefenLoggedIn";
        public static string PK_REPORT_QUANEFEN_USER_ID = "QuanefenUserId";
        public static string PK_REPORT_INFO_LIST        = "StringKeyList";

        public static string PK_REPORT_BUNDLES         = "Bundles";
        public static string PK_REPORT_BAGS           = "Bags";
        public static string PK_REPORT_IMAGE_DESCRIPTIONS = "ImageDescriptions";
        public static string PK_REPORT_TYPE           = "ReportType";
        public static string PK_REPORT_TYPE_BULKY    = "bulky";
        public static string PK_REPORT_PRUNING        = "pruning";
        public static string PK_REPORT_OTHER          = "other";
        public static string PK_REPORT_DISSERVICE     = "disservice";
        
        /// <summary>
        /// PK_PAGE_TO_OPEN is a key; the PK_PAGEID_ fields after it are distinct string values from
        /// "0" to "20", so a page identifier is carried as text.
        /// </summary>
        public static string PK_PAGE_TO_OPEN = "PageToOpen";
        public static string PK_PAGEID_SURVEY = "0";
        public static string PK_PAGEID_MYSEGNALATIONS = "1";
        public static string PK_PAGEID_MYSEGNALATION_DETAIL = "2";
        public static string PK_PAGEID_GARBAGE_CENTERS_NEAR = "3";
        public static string PK_PAGEID_GARBAGETYPES_LIST = "4";
        public static string PK_PAGEID_GARBAGESMAP = "5";
        public static string PK_PAGEID_GARBAGESCALENDAR = "6";
        public static string PK_PAGEID_WEBVIEWSHOWER = "7";
        public static string PK_PAGEID_DOCUMENTS = "8";
        public static string PK_PAGEID_BOOKINGGARBAGE = "9";
        public static string PK_PAGEID_BARCODE = "10";
        public static string PK_PAGEID_CONFIG_CITY_SELECTION = "11";
        public static string PK_PAGEID_REPORT = "12";
        public static string PK_PAGEID_SWEEPING_SERVICE = "13";
        public static string PK_PAGEID_CAR_PARKING = "14";
        public static string PK_PAGEID_TUTORIAL = "15";
        public static string PK_PAGEID_BARCODE_PRODUCTDETAILS = "16";
        public static string PK_PAGEID_DICTIONARY_SYMBOLS = "17";
        public static string PK_PAGEID_CALL_SERVICE = "18";
        public static string PK_PAGEID_PUSH_NOT_SETTINGS = "19";
        public static string PK_PAGEID_AMBIENT_IMPACT = "20";

        public static string PK_FILTER_DISTANCE = "distance";

        public static string PK_MESSAGE_BOOKING_GARBAGES_LIST_UPDATE = "BookingGarbagesListUpdate";
        public static string PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK = "BarcodeDetailsGarbageTypeClick";
        public static string PK_MESSAGE_UPDATE_LIST = "PK_MESSAGE_UPDATE_LIST";
        public static string PK_MESSAGE_RELOAD_POI_ON_MAP = "PK_MESSAGE_RELOAD_POI_ON_MAP";
        public static string MSG_RELOAD_AFTER_ADDRESS_SELECTION = "MSG_RELOAD_AFTER_ADDRESS_SELECTION";
        public static string MSG_OPEN_WALL = "MSG_OPEN_WALL";

    }

    /// <summary>
    /// Holds the arguments of one request as a list in insertion order; a key replaced through
    /// AddParam moves to the end.
    /// </summary>
    public class InformationData
    {
        /// <summary>
        /// Static, so every instance shares one value; the constructor takes the language from
        /// FrontController.Language, not from this property.
        /// </summary>
        public static string CurrentLanguage { get; set; }

        /// <summary>
        /// The public setter allows the whole list to be replaced, and such a list may hold
        /// duplicate keys; the methods below act only on the first match.
        /// </summary>
        public List<ParamsInfo> parameters { get; set; }

        public InformationData()
        {
            parameters = new List<ParamsInfo>();

            // Reading Instance creates the singleton if it does not exist yet, which also creates
            // and initializes its command manager. These values are null until
            // FrontController.Init has run, and null values are still added as entries, so a new
            // object always starts with three entries: deviceId, authKey and lang.
            var task1 = FrontController.Instance.DeviceHardwareID;
            var task2 = FrontController.Instance.AuthKey;
            var task3 = FrontController.Instance.Language;

            AddParam(ParamsInfo.PK_DEVICE_ID, task1);
            AddParam(ParamsInfo.PK_AUTHKEY, task2);
            AddParam(ParamsInfo.PK_LANG, task3);
        }

        /// <summary>
        /// Add-or-replace: removes the first entry with the same key, then appends the new pair, so
        /// keys stay unique as long as entries are added only through this method. Example: after
        /// new InformationData(), calling AddParam(PK_LANG, x) leaves deviceId and authKey first,
        /// followed by lang holding x at the end. A null key matches an entry whose key is also
        /// null.
        /// </summary>
        public void AddParam(string iKey, object iObject)
        {
            foreach (var kvparam in parameters)
            {
                if (kvparam.key == iKey)
                {
                    // Leaving the loop right after Remove is required, because continuing a
                    // foreach over a List after changing it throws InvalidOperationException.
                    parameters.Remove(kvparam);
                    break;
                }
            }
            parameters.Add(new ParamsInfo(iKey, iObject));
        }

        /// <summary>
        /// A key stored with a null value still counts as present; this method is the only way to
        /// tell that case apart from a missing key, since GetParam returns null for both.
        /// </summary>
        public bool HasParam(string iKey)
        {
            foreach (var kvparam in parameters)
            {
                if (kvparam.key == iKey)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes at most one entry and does nothing when the key is absent; it breaks after
        /// Remove for the same reason as AddParam.
        /// </summary>
        public void RemoveParam(string iKey)
        {
            foreach (var kvparam in parameters)
            {
                if (kvparam.key == iKey)
                {
                    parameters.Remove(kvparam);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first matching value as object, so callers must cast it; it returns null
        /// both for a missing key and for a stored null.
        /// </summary>
        public Object GetParam(string iKey)
        {
            foreach (var kvparam in parameters)
            {
                if (kvparam.key == iKey)
                {
                    return kvparam.param;
                }
            }
            return null;
        }

    }
}

/*
 * Acts as the single entry point through which callers set session credentials and run network
 * commands. A lazily created singleton holds four things: the device hardware ID, auth key and
 * language set by Init, a shared CustomRef<UserInfoModel>, and a NetworkCommandsManager that the
 * private constructor creates and initializes once. Execute<T> passes a request to that manager
 * together with the shared user model, but only for the request types it lists. GetUserInfoModel
 * does not touch the network; it reads a serialized user model from disk. ICommand, CommandType
 * and ICommandManager define the command signature, the request identifiers and the manager
 * contract this dispatch relies on.
 */
using System;
using System.Threading.Tasks;


namespace CoreForms
{
    public class FrontController 
    {
        /// <summary>
        /// Assigned only by the Instance getter on its first read, and never cleared afterwards.
        /// </summary>
        static FrontController m_fcInstance = null;

        /// <summary>
        /// Created and initialized in the constructor; every Execute call goes through this one
        /// manager.
        /// </summary>
        NetworkCommandsManager   m_CommandsManager = null;

        /// <summary>
        /// One CustomRef is created per controller and the same reference is passed to every
        /// ExecuteRequest call, so changes made through it during one request are visible to the
        /// next; GetUserInfoModel neither reads nor writes it.
        /// </summary>
        CustomRef<UserInfoModel> m_UserInfoModel     = null;

        string m_DeviceHardwareID = null;
        public string DeviceHardwareID { get { return m_DeviceHardwareID; } }

        string m_AuthKey = null;
        public string AuthKey { get { return m_AuthKey; } }

        string m_Language = null;
        public string Language { get { return m_Language; } }

        private FrontController ()
        {
            /// create the UserInfoModel storage
            m_UserInfoModel = new CustomRef<UserInfoModel>(); 
            // Init runs here, so the manager is ready before Instance first hands out the
            // controller.
            m_CommandsManager = new NetworkCommandsManager();
            m_CommandsManager.Init();
        }

        /// <summary>
        /// Call this before building any InformationData, because its constructor copies these
        /// three values and they stay null until this runs. Calling it again overwrites all three.
        /// </summary>
        public void Init(string iDevideHardwareID, string iAuthKey, string iLanguage)
        {
            m_DeviceHardwareID = iDevideHardwareID;
            m_AuthKey = iAuthKey;
          
            m_Language = iLanguage;
            // Changing the localized strings in the same step as storing the language keeps
            // Strings in step with the Language property.
            Norratia.Forms.Strings.ChangeLanguage(iLanguage);
        }

        public static FrontController Instance
        { 
            get {
                // The controller is built on the first read, and every later read returns that
                // same object.
                if (m_fcInstance == null) {
                    m_fcInstance = new FrontController();
                }
                return m_fcInstance;
            }
        }

        /// <summary>
        /// Returns a new object on each call; the local variable below shadows the m_UserInfoModel
        /// field, which this method leaves unchanged.
        /// </summary>
        public UserInfoModel GetUserInfoModel()
        {   
            // Reading Result blocks the calling thread until the asynchronous load finishes, so
            // this method completes synchronously.
            var xmlString = ObjectSerializer.LoadFromDisk().Result;

            UserInfoModel m_UserInfoModel = new UserInfoModel();
            // A null or empty string falls back to a default-constructed UserInfoModel, so the
            // method does not return null on that path.
            if (!string.IsNullOrEmpty(xmlString))
                m_UserInfoModel = ObjectSerializer.XmlDeserializeFromString<UserInfoModel>(xmlString);
                

            return m_UserInfoModel;
        }


        /// <summary>
        /// Forwards the request to the command manager only when iType appears in the list below;
        /// otherwise it completes with default(T), which is null for reference types, without
        /// calling the manager.
        /// </summary>
        public  async Task<T> Execute<T>(CommandType.COMMANDREQUEST iType, InformationData iArgs)
        {
            // Every COMMANDREQUEST member is listed except CR_GET_PUSH_NOTIFIC_ACTIVE and
            // CR_SET_EDIT_ADDRESS. Those two, and any integer cast to the enum outside its range,
            // end at default(T). A newly added enum member must also be added here before it can
            // reach the manager.
            if (iType == CommandType.COMMANDREQUEST.CR_GET_SURVEY||
                iType == CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATIONS|| 
                iType == CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATION_DETAILS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_NEAR || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_DETAILS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPES ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_DETAIL || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_STREETBIN_LIST || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_POIS_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR_DAY_DETAILS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGES_DATEPLACE_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGES_SCHEDULER_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_WEBVIEW_HTML_CONTENT || 
                iType == CommandType.COMMANDREQUEST.CR_GET_DOCUMENTS_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGEBOOKING_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GARBAGEPRODUCTDETAILS ||
                iType == CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_SUGGESTIONS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_IS_CITY_SUPPORTED ||
                iType == CommandType.COMMANDREQUEST.CR_GET_CLUSTER_POIS || 
                iType == CommandType.COMMANDREQUEST.CR_GET_MY_CARS_LIST || 
                iType == CommandType.COMMANDREQUEST.CR_GET_DICTIONARY ||
                iType == CommandType.COMMANDREQUEST.CR_GET_SWEEPING_SERVICE_LIST ||
                iType == CommandType.COMMANDREQUEST.CR_GET_DICTIONARY_SYMBOLS ||
                iType == CommandType.COMMANDREQUEST.CR_GET_CALL_SERVICE_ACTIVED ||
                iType == CommandType.COMMANDREQUEST.CR_SET_SAVE_SURVEY || 
                iType == CommandType.COMMANDREQUEST.CR_SET_SENDFEEDBACK || 
                iType == CommandType.COMMANDREQUEST.CR_SET_USERINFORMATION || 
                iType == CommandType.COMMANDREQUEST.CR_SET_BOOKINGGARBAGE ||
                iType == CommandType.COMMANDREQUEST.CR_SET_NEW_POI_ADDRESS||
                iType == CommandType.COMMANDREQUEST.CR_SET_DELETE_POI_ADDRESS||
                iType == CommandType.COMMANDREQUEST.CR_SET_UPDATE_LOCAL_USERINFO ||
                iType == CommandType.COMMANDREQUEST.CR_SET_SEND_BARCODESUGGEST ||
                iType == CommandType.COMMANDREQUEST.CR_SET_EDIT_USERINFORMATIONS ||
                iType == CommandType.COMMANDREQUEST.CR_GET_LIST_SEGNALATIONS_TYPE ||
                iType == CommandType.COMMANDREQUEST.CR_SET_NOTIFICATION_SETTINGS ||
                iType == CommandType.COMMANDREQUEST.CR_GET_NOTIFICATION_SETTINGS ||
                iType == CommandType.COMMANDREQUEST.SET_SEGNALATION ||
                iType == CommandType.COMMANDREQUEST.SET_CALL_SERVICE_BULKY ||
                iType == CommandType.COMMANDREQUEST.SET_CALL_SERVICE_PRUNING ||
                iType == CommandType.COMMANDREQUEST.SET_CALL_SERVICE_OTHER ||
                iType == CommandType.COMMANDREQUEST.GET_REPORTS_INFO ||
                iType == CommandType.COMMANDREQUEST.GET_FORM_TYPE_DISSERVICE ||
                iType == CommandType.COMMANDREQUEST.GET_FORM_TYPE_BULKY ||
                iType == CommandType.COMMANDREQUEST.GET_FORM_TYPE_PRUNING ||
                iType == CommandType.COMMANDREQUEST.GET_FORM_TYPE_OTHER ||
                iType == CommandType.COMMANDREQUEST.GET_ACHIVED_RESULTS ||
                iType == CommandType.COMMANDREQUEST.GET_STORE_FACILITY
                )
            {
                /// set the command manager
                var res = await m_CommandsManager.ExecuteRequest<T>(iType, iArgs, m_UserInfoModel); 
                return res;
            }

            return default(T);
        }

    }


    /// <summary>
    /// Contract for a single command: it takes the request arguments and the shared user-model
    /// reference and produces a typed result asynchronously.
    /// </summary>
    public abstract class ICommand
    {
        public abstract Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel);   
    }

    public class CommandType
    {
        public CommandType () {}

        /// <summary>
        /// Members are numbered from 0 in declaration order, so CR_GET_SURVEY is 0,
        /// CR_GET_MYSEGNALATIONS is 1 and GET_STORE_FACILITY is 50. Inserting a member in the
        /// middle shifts the numeric value of every member after it.
        /// </summary>
        public enum COMMANDREQUEST
        {
            CR_GET_SURVEY = 0,
            CR_GET_MYSEGNALATIONS,
            CR_GET_MYSEGNALATION_DETAILS,
            CR_GET_GARBAGECENTERS_NEAR,
            CR_GET_GARBAGECENTERS_DETAILS,
            CR_GET_GARBAGETYPES,
            CR_GET_GARBAGETYPE_DETAIL,
            CR_GET_GARBAGETYPE_STREETBIN_LIST, 
            CR_GET_GARBAGETYPE_POIS_LIST, 
            CR_GET_GARBAGES_CALENDAR,
            CR_GET_GARBAGES_CALENDAR_DAY_DETAILS,
            CR_GET_GARBAGES_DATEPLACE_LIST,
            CR_GET_GARBAGES_SCHEDULER_LIST,
            CR_GET_WEBVIEW_HTML_CONTENT,
            CR_GET_DOCUMENTS_LIST,
            CR_GET_GARBAGEBOOKING_LIST,
            CR_GET_GARBAGEPRODUCTDETAILS,
            CR_GET_GOOGLE_CITY_SUGGESTIONS,
            CR_GET_GOOGLE_CITY_DETAILS,
            CR_GET_IS_CITY_SUPPORTED,
            CR_GET_CLUSTER_POIS,
            CR_GET_MY_CARS_LIST,
            CR_GET_DICTIONARY,
            CR_GET_SWEEPING_SERVICE_LIST,
            CR_GET_DICTIONARY_SYMBOLS,
            CR_GET_CALL_SERVICE_ACTIVED,
            CR_GET_PUSH_NOTIFIC_ACTIVE,
            CR_SET_SAVE_SURVEY,
            CR_SET_SENDFEEDBACK,
            CR_SET_USERINFORMATION,
            CR_SET_BOOKINGGARBAGE,
            CR_SET_NEW_POI_ADDRESS,
            CR_SET_EDIT_ADDRESS,
            CR_SET_DELETE_POI_ADDRESS,
            CR_SET_UPDATE_LOCAL_USERINFO,
            CR_SET_SEND_BARCODESUGGEST,
            CR_SET_EDIT_USERINFORMATIONS,
            CR_GET_LIST_SEGNALATIONS_TYPE,
            CR_SET_NOTIFICATION_SETTINGS,
            CR_GET_NOTIFICATION_SETTINGS,
            SET_SEGNALATION,
            SET_CALL_SERVICE_BULKY,
            SET_CALL_SERVICE_PRUNING,
            SET_CALL_SERVICE_OTHER,
            GET_REPORTS_INFO,
            GET_FORM_TYPE_DISSERVICE,
            GET_FORM_TYPE_BULKY,
            GET_FORM_TYPE_PRUNING,
            GET_FORM_TYPE_OTHER,
            GET_ACHIVED_RESULTS,
            GET_STORE_FACILITY
        };
    }

    /// <summary>
    /// Contract that FrontController depends on: Init prepares the manager, and ExecuteRequest runs
    /// a request chosen by type with the caller's arguments and user model.
    /// </summary>
    public abstract class ICommandManager 
    {
        /// <summary>
        /// Starts false; only this class and its derived classes can change it.
        /// </summary>
        protected bool m_bAlreadyInit = false;

        public abstract void Init();

        public abstract Task<T> ExecuteRequest<T> (CommandType.COMMANDREQUEST iType, InformationData iArgs, CustomRef<UserInfoModel> iUserModel);
    }
}

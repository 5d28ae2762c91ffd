/*
 * Maps each request type to a command object and runs requests through it. Init fills the table
 * once; ExecuteRequest then looks up the type and awaits that command's Execute, so an
 * ExecuteRequest made before Init finds nothing and yields default(T). Most entries are
 * GenericNetworkRequestCommand instances that hold a relative endpoint path and a body format;
 * they post to the base server address set in INetworkRequestCommand and deserialize the reply
 * into T. The user model travels in a CustomRef, so a command can swap the model and the caller
 * sees the new one.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Plugin.Settings;
using Newtonsoft.Json.Converters;
using Norratia.Forms;


//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Derives from ICommandManager, which supplies the overridden Init and ExecuteRequest
    /// signatures and the m_bAlreadyInit flag used below.
    /// </summary>
    public class NetworkCommandsManager : ICommandManager
    {
        /// <summary>
        /// Each key holds one command instance that is reused for every call of that type; the
        /// generic commands keep only their endpoint and format, and create a fresh HttpClient on
        /// each call.
        /// </summary>
        protected Dictionary<CommandType.COMMANDREQUEST, ICommand> m_dCommands = new Dictionary<CommandType.COMMANDREQUEST, ICommand>();

        /// <summary>
        /// Costruttore
        /// </summary>
        public NetworkCommandsManager()
        {
        }
        /// <summary>
        /// Metodo di inizializzazione
        /// </summary>
        public override void Init()
        {
            // Makes Init idempotent: a second call keeps the existing table instead of rebuilding
            // it.
            if (m_bAlreadyInit == false)
            {
                //Creazione dei comandi
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_SURVEY] = new GenericNetworkRequestCommand("surveys/get", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                // FORM_DATA entries serialize the whole InformationData to JSON and send it as a
                // single form-urlencoded field named toServer. The endpoint is relative, so with a
                // base address ending in a slash, myCommunications resolves to that base path
                // followed by myCommunications.
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATIONS] = new GenericNetworkRequestCommand("myCommunications", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATION_DETAILS] = new GenericNetworkRequestCommand("myCommunications/detail", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                // A path that contains a slash, such as wastecenters/get, resolves to nested
                // segments under the same base, while a leading slash would replace the base path.
                // Assigning through the indexer overwrites without error, so registering the same
                // request type twice keeps the later command.
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_NEAR] = new GenericNetworkRequestCommand("wastecenters", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_DETAILS] = new GenericNetworkRequestCommand("wastecenters/get", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPES] = new GenericNetworkRequestCommand("garbageTypes", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_DETAIL] = new GenericNetworkRequestCommand("garbageTypes/get", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_STREETBIN_LIST] = new GenericNetworkRequestCommand("garbageTypes/garbageBins", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_POIS_LIST] = new GenericNetworkRequestCommand("pois/map", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                // Paths go to PostAsync exactly as written, with no case change, so NewCalendars
                // and garbageTypes reach the server in these casings.
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR] = new GenericNetworkRequestCommand("NewCalendars", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR_DAY_DETAILS] = new GenericNetworkRequestCommand("NewCalendars/day", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGES_DATEPLACE_LIST] = new GenericNetworkRequestCommand("garbageTypes/floatingIslands", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGES_SCHEDULER_LIST] = new GenericNetworkRequestCommand("garbageTypes/garbageDates", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_WEBVIEW_HTML_CONTENT] = new GenericNetworkRequestCommand("contents", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_DOCUMENTS_LIST] = new GenericNetworkRequestCommand("Documents", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGEBOOKING_LIST] = new GenericNetworkRequestCommand("BookingGarbages", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GARBAGEPRODUCTDETAILS] = new GenericNetworkRequestCommand("BarCodeScanners/detail", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok

                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_IS_CITY_SUPPORTED] = new GenericNetworkRequestCommand("users/isRiciclarioTowns", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok

                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_CLUSTER_POIS] = new GenericNetworkRequestCommand("pois/garbages", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_MY_CARS_LIST] = new GenericNetworkRequestCommand("FavouriteAddresses/all/parking", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_SWEEPING_SERVICE_LIST] = new GenericNetworkRequestCommand("FavouriteAddresses/all/address", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_DICTIONARY_SYMBOLS] = new GenericNetworkRequestCommand("Dictionaries/symbols", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_DICTIONARY] = new GenericNetworkRequestCommand("Dictionaries/all", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok


                // The two city entries are other ICommand types built through their own
                // constructors. The suggestions command is given its own base address, passed
                // through ServerUrlSetting.Apply like the main server address, rather than a
                // relative endpoint.
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_SUGGESTIONS] = new GetCitySuggestionsRequestCommand(ServerUrlSetting.Apply("https://maps.googleapis.com"));//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS] = new GetCityDetailsRequestCommand();//ok
                // JSON entries such as this one build the body from iArgs.parameters, one property
                // per key, keep a null param as JSON null, and add an Accept: application/json
                // header. Two parameters with the same key make JObject.Add throw; that leaves no
                // content, and the call returns default(T).
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_LIST_SEGNALATIONS_TYPE] = new GenericNetworkRequestCommand("Warnings/kinds/warnings", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.SET_SEGNALATION] = new GenericNetworkRequestCommand("Warnings/disservice", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.SET_CALL_SERVICE_BULKY] = new GenericNetworkRequestCommand("Warnings/bulky", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.SET_CALL_SERVICE_PRUNING] = new GenericNetworkRequestCommand("Warnings/pruning", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.SET_CALL_SERVICE_OTHER] = new GenericNetworkRequestCommand("Warnings/other", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_CALL_SERVICE_ACTIVED] = new GenericNetworkRequestCommand("Warnings/getActivedCallServices", INetworkRequestCommand.ARGS_TYPE.JSON);//ok




                m_dCommands[CommandType.COMMANDREQUEST.GET_REPORTS_INFO] = new GenericNetworkRequestCommand("Contents/getDynamicLabels", INetworkRequestCommand.ARGS_TYPE.JSON);//ok


                // The four GET_FORM_TYPE entries match the four Warnings send endpoints above
                // (disservice, bulky, pruning, other), each placed under Warnings/getConfigData.
                m_dCommands[CommandType.COMMANDREQUEST.GET_FORM_TYPE_DISSERVICE] = new GenericNetworkRequestCommand("Warnings/getConfigData/disservice", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.GET_FORM_TYPE_BULKY] = new GenericNetworkRequestCommand("Warnings/getConfigData/bulky", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.GET_FORM_TYPE_PRUNING] = new GenericNetworkRequestCommand("Warnings/getConfigData/pruning", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                m_dCommands[CommandType.COMMANDREQUEST.GET_FORM_TYPE_OTHER] = new GenericNetworkRequestCommand("Warnings/getConfigData/other", INetworkRequestCommand.ARGS_TYPE.JSON);//ok

                m_dCommands[CommandType.COMMANDREQUEST.CR_GET_NOTIFICATION_SETTINGS] = new GenericNetworkRequestCommand("Settings/getAllGarbagesNotifications", INetworkRequestCommand.ARGS_TYPE.JSON);//ok

                //Risultati
                m_dCommands[CommandType.COMMANDREQUEST.GET_ACHIVED_RESULTS] = new GenericNetworkRequestCommand("AchivedResults/summary", INetworkRequestCommand.ARGS_TYPE.JSON);
                m_dCommands[CommandType.COMMANDREQUEST.GET_STORE_FACILITY] = new GenericNetworkRequestCommand("AchivedResults/storagefacility", INetworkRequestCommand.ARGS_TYPE.JSON);

                //SET



                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_SAVE_SURVEY] = new GenericNetworkRequestCommand("surveys/put", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                // SET entries go through the same GenericNetworkRequestCommand as reads. Only the
                // endpoint and body format tell them apart, since every call is a POST.
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_SENDFEEDBACK] = new GenericNetworkRequestCommand("feedbacks/send", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_USERINFORMATION] = new GenericNetworkRequestCommand("users/setUserConfiguration", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_BOOKINGGARBAGE] = new GenericNetworkRequestCommand("BookingGarbages/reserve", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_NEW_POI_ADDRESS] = new GenericNetworkRequestCommand("FavouriteAddresses/add", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_DELETE_POI_ADDRESS] = new GenericNetworkRequestCommand("FavouriteAddresses/remove", INetworkRequestCommand.ARGS_TYPE.FORM_DATA);//ok

                // Unlike the FORM_DATA entries above it, this one sends a JSON body, so the server
                // receives the parameters as top-level properties rather than inside toServer.
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_SEND_BARCODESUGGEST] = new GenericNetworkRequestCommand("BarCodeScanners/suggest", INetworkRequestCommand.ARGS_TYPE.JSON);//ok
                // This command takes no arguments; its behaviour comes from its own Execute rather
                // than from an endpoint and format set here.
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_UPDATE_LOCAL_USERINFO] = new UpdateLocalUserInformationRequestCommand();

                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_EDIT_USERINFORMATIONS] = new SetUserInformationRequestCommand("");

                //Status Notifiche
                m_dCommands[CommandType.COMMANDREQUEST.CR_SET_NOTIFICATION_SETTINGS] = new GenericNetworkRequestCommand("Settings/setGarbagesNotifications", INetworkRequestCommand.ARGS_TYPE.JSON);//ok


                // The flag is set only after every entry has been added. If a constructor above
                // throws, the flag stays false and a later Init runs again, overwriting any
                // entries already stored.
                m_bAlreadyInit = true;
            }
        }
        /// <summary>
        /// Metodo di esecuzione di una richiesta al server
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iType"></param>
        /// <param name="iArgs"></param>
        /// <param name="iUserModel"></param>
        /// <returns></returns>
        public override async Task<T> ExecuteRequest<T>(CommandType.COMMANDREQUEST iType, InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
        {
            // An unregistered type, or a call made before Init, falls through to default(T). That
            // is null for reference results such as ResponseResult, so callers need a null check
            // before reading success.
            if (m_dCommands.ContainsKey(iType) == true)
            {
                // For generic commands, a failed HTTP request comes back as a T built from a
                // ResponseResult with success false and errCode ERR_REQUEST_TIMEOUT. Any other
                // failure while posting or deserializing gives errCode ERR_DESERIALIZE instead.
                // iUserModel is ignored on that path.
                return await m_dCommands[iType].Execute<T>(iArgs, iUserModel);
            }

            return (default(T));
        }
    }
}

using System;
using System.Threading.Tasks;

//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Comando Generico di invio richiesta con risultato predefinito dei contenuti
    /// </summary>
    public class GenericNetworkRequestCommand : INetworkRequestCommand
    {
        /// <summary>
        /// Comando delle richieste di rete non geolocalizzate
        /// </summary>
        /// <param name="iEndPointUrl"></param>
        /// <param name="iArgsType"></param>
        public GenericNetworkRequestCommand(string iEndPointUrl, ARGS_TYPE iArgsType = ARGS_TYPE.FORM_DATA)
        {
            //Url Endpoint
            m_EndPointUrl = iEndPointUrl;

            //Tipologia di invio
            m_ArgsType = iArgsType;
        }

        /// <summary>
        /// Metodo di esecuzione del comando
        /// </summary>
        /// <param name="iArgs"></param>
        /// <param name="iUserModel"></param>
        /// <returns></returns>
        public override async Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
        {
            // Ignores the user model; only the arguments reach the server.
            return (await ExecuteServerCall<T>(iArgs));
        }
    }
}

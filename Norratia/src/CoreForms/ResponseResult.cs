using Xamarin.Forms;
using Newtonsoft.Json;

//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Common shape of every backend reply. Derived result types add a typed data property, and
    /// local failures are built in this same shape.
    /// </summary>
    public class ResponseResult
    {
        /// <summary>
        /// Errore di autenticazione
        /// </summary>
        public const string ERR_AUTH = "0";
        /// <summary>
        /// Nessun risultato trovato
        /// </summary>
        public const string ERR_NOTFOUND = "1";
        /// <summary>
        /// Errore interno al server
        /// </summary>
        public const string ERR_SERVER_INTERNAL = "500";

        /// <summary>
        /// Richiesta errata
        /// </summary>
        public const string ERR_REQUEST_NOT_FOUND = "400";

        /// <summary>
        /// Parametri errati o mancanti
        /// </summary>
        public const string ERR_PARAM_NOT_FOUND = "600";

        /// <summary>
        /// Definisce un codice di errore per timeout della connessione di rete
        /// </summary>
        public const string ERR_REQUEST_TIMEOUT = "1000";

        /// <summary>
        /// Errore durante la deserializzazione della risposta
        /// </summary>
        public const string ERR_DESERIALIZE = "1001";

        /// <summary>
        /// Codice di barre non trovato
        /// </summary>
        public const string ERR_BARCODE_NOTFOUNT = "1002";

        /// <summary>
        /// Valore dell'errore restituito dal server
        /// </summary>
        public string errCode { get; set; }

        /// <summary>
        /// Messaggio di errore restituito dal server
        /// </summary>
        public string errMess { get; set; }

        /// <summary>
        /// Risultato della richiesta
        /// </summary>
        public bool success { get; set; }
    }
}

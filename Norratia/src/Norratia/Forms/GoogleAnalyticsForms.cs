/*
 * Holds the analytics identifiers and the screen or event names sent when pages are viewed, plus
 * SendView, which forwards one name to the platform's IFirebaseAnalytics implementation. It
 * resolves that implementation through DependencyService on every call. Any failure is swallowed,
 * so tracking never affects the caller.
 */
namespace Norratia.Forms
{
    using Xamarin.Forms;

    public static class GoogleAnalyticsForms
    {
        public static readonly string TRACKING_ID = "UA-00000000-0";
        public static readonly string APP_ID = "RiciclarioApp";
        public static readonly string APP_NAME = "Riciclario";

        public static readonly string BAR_SCANCODE_NAME = "scanbarcode";
        public static readonly string SURVEY_NAME = "questionario";
        public static readonly string REPORT_STATUS_NAME = "report_status";
        public static readonly string MY_SEGNALATION_NAME = "le_mie_segnalazioni";
        public static readonly string GARBAGE_CENTERS_NAME = "centri_di_raccolta";
        public static readonly string GARBAGE_TYPES_LIST = "raccolte_disponibili";
        public static readonly string GARBAGE_TYPE_DETAILS = "raccolte_dettaglio";
        public static readonly string GARBAGE_ON_MAP = "punti_di_interesse";
        public static readonly string NEW_REPORT = "invio_segnalazione";
        public static readonly string DOCUMENTS = "documenti";
        public static readonly string CALENDAR = "calendario";
        public static readonly string BOOKING_GARBAGE = "prenotazione_conferimento";
        public static readonly string SWEEPING_SERVICE = "servizi_di_spazzamento";
        public static readonly string CAR_PARKING = "memo_sosta";
        public static readonly string BARCODEPRODUCTDETAILS = "dettaglio_prodotto_scancode";
        public static readonly string DICTIONARY_SYMBOLS = "dizionario_dei_simboli";

        /// <summary>
        /// One event name for each call-service report type: bulky, pruning and others.
        /// </summary>
        public static readonly string CALL_SERVICE_BULKY = "ritiro_ingombranti";
        public static readonly string CALL_SERVICE_PRUNING = "sfalci_di_potatura";
        public static readonly string CALL_SERVICE_OTHERS = "altri_servizi_a_chiamata";

        /// <summary>
        /// DependencyService.Get returns null when no implementation is registered. The resulting
        /// exception is caught like any other, so a platform without analytics simply sends
        /// nothing.
        /// </summary>
        public static void SendView(string iTrakerId)
        {
            try
            {
                DependencyService.Get<IFirebaseAnalytics>().SendEvent(iTrakerId);
            }
            catch (System.Exception)
            {
            }
        }
    }
}

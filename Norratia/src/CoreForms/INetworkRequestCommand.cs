using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Xamarin.Forms;
using System.Text;
using System.Net.Http;
using System.Collections.Generic;
using Plugin.Settings;
using System.Net.Http.Headers;
using Norratia.Forms;
using System.Linq.Expressions;

//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Base class for backend commands. It owns the HTTP call and turns every outcome into a T
    /// built from the ResponseResult JSON shape.
    /// </summary>
    public abstract class INetworkRequestCommand : ICommand
    {
        //Parametrizzazione per il tipo Richiesta
        public enum ARGS_TYPE
        {
            /// <summary>
            /// JSON is 0, so it is the enum default, but fields of this type are explicitly
            /// initialised to FORM_DATA.
            /// </summary>
            JSON = 0,
            FORM_DATA
        }

        //Variabili private
        protected ARGS_TYPE m_ArgsType = ARGS_TYPE.FORM_DATA;
        /// <summary>
        /// Relative path; combined with the base URL by HttpClient, which is why the base URL ends
        /// with a slash.
        /// </summary>
        protected string m_EndPointUrl;

        /// <summary>
        /// Must keep the trailing slash, or the last path segment would be replaced when the
        /// relative endpoint is resolved.
        /// </summary>
        private readonly string m_ServerURL = ServerUrlSetting.Apply("https://be1.recycling-backend.example/v9/wintarif/");

        /// <summary>
        /// Costruttore
        /// </summary>
        protected INetworkRequestCommand()
        {
        }

        /// <summary>
        /// Richiamo al Server
        /// </summary>
        /// <param name="iArgs"></param>
        /// <returns></returns>
        protected virtual async Task<T> ExecuteServerCall<T>(InformationData iArgs)
        {
            // A null argument becomes an empty InformationData, so FORM_DATA still posts a
            // serialised object and the JSON loop below has an instance to iterate.
            if (iArgs == null)
            {
                iArgs = new InformationData();
            }

            // A new client per call, disposed on return, so headers set below never carry over to
            // another request.
            using (var client = new HttpClient())
            {
                //Setto l'url base del server
                client.BaseAddress = new System.Uri(m_ServerURL);
                // 20 seconds for the whole call.
                client.Timeout = new TimeSpan(0, 0, 20);

                //Estraggo la richiesta
                string JsonString = JsonConvert.SerializeObject(iArgs);

                //Inizializzo l'oggetto Content
                HttpContent Content = null;

                //In base al metodo di invio della richiesta effettuo la creazione del contenuto
                try
                {
                    //Estraggo la richiesta in base alla tipologia del metodo
                    if (m_ArgsType == ARGS_TYPE.FORM_DATA)
                    {
                        // The full argument object is serialised once and sent as the single field
                        // toServer, whatever the number of parameters.
                        Content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string,string>("toServer",JsonString)
                    });
                    }
                    else
                    {
                        //Setto se il server di risposta della richiesta
                        client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                        //Converto la variabile in Json
                        JObject v = new JObject();
                        // This loop assumes parameters is not null.
                        foreach (ParamsInfo elem in iArgs.parameters)
                        {
                            // Null parameter values are written as explicit JSON nulls instead of
                            // going through JToken.FromObject.
                            if (elem.param != null)
                            {
                                v.Add(elem.key, Newtonsoft.Json.Linq.JToken.FromObject(elem.param));
                            }
                            else
                            {
                                // Adding a key that is already present makes JObject.Add throw.
                                // The surrounding catch then leaves Content null, so the method
                                // returns default(T) without calling the server.
                                v.Add(elem.key, null);
                            }
                        }

                        //Preparo il body  della richiesta
                        Content = new StringContent(v.ToString(), System.Text.Encoding.UTF8, "application/json");
                    }
                }
                catch (Exception) { }

                //Se dopo la catch il content è diverso da null
                if (Content != null)
                {
                    // A non-success HTTP status does not throw here. Its body is deserialised like
                    // any other reply.
                    try
                    {
                        //Chiamo il server passando l'endpoint per la chiamata desiderata e il Content della Richiesta
                        return (JsonConvert.DeserializeObject<T>(await (await client.PostAsync(m_EndPointUrl, Content)).Content.ReadAsStringAsync()));
                    }
                    catch (HttpRequestException Ex)
                    {
                        //-Creo una variabile di valore falso da passare al server
                        ResponseResult ServerFormatResult = new ResponseResult();
                        ServerFormatResult.success = false;
                        // Any HttpRequestException is reported with the timeout code, whatever its
                        // cause.
                        ServerFormatResult.errCode = ResponseResult.ERR_REQUEST_TIMEOUT;
                        ServerFormatResult.errMess = Ex.Message;
                        // Round-tripping through JSON turns the failure into any T that shares
                        // ResponseResult's property names. Properties T adds are left at their
                        // defaults.
                        return (JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(ServerFormatResult)));
                    }
                    catch (Exception Ex)
                    {
                        //-Creo una variabile di valore falso da passare al server
                        ResponseResult ServerFormatResult = new ResponseResult();
                        ServerFormatResult.success = false;
                        // Every other exception, including a body that is not valid JSON for T, is
                        // reported as a deserialisation error.
                        ServerFormatResult.errCode = ResponseResult.ERR_DESERIALIZE;
                        ServerFormatResult.errMess = Ex.Message;
                        return (JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(ServerFormatResult)));
                    }
                }

                // Reached only when building the request body failed; no request was sent.
                return default(T);
            }
        }
    }
}

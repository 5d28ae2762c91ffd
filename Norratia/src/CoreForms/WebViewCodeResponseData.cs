using Newtonsoft.Json;

//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Payload of the web view reply.
    /// </summary>
    public class WebViewCodeResponseData
    {
        public string HtmlContent { get; set; }
    }
}

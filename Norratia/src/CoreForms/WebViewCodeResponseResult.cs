//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Reply carrying HTML content for a web view.
    /// </summary>
    public class WebViewCodeResponseResult : ResponseResult
    {
        public WebViewCodeResponseData data { get; set; }
    }
}

/*
 * Reply to a web-view request, carrying the HTML to show in data.HtmlContent.
 */
namespace Core_2
{
	public class WebViewCodeResponseData
	{
		public string HtmlContent { get; set ;}
	}

	public class WebViewCodeResponseResult:ResponseResult
	{
		public WebViewCodeResponseData data {
			get;
			set;
		}
	}
}

/*
 * Shows one HTML content fetched from the server in a page. The page builds its view model and
 * forwards OnAppearing to it. On the first appearance the view model requests the content by id
 * and type. When the reply comes back, it replaces HtmlSource and raises the change so the bound
 * view reloads.
 */
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public partial class WebViewPage : ContentPage
	{
		private WebViewModelView m_ViewModel;

		public WebViewPage(IMainFormsPageHelper iMainFormsPageHelper, string iHtmlContentId, string iTitle, string iWebviewType, bool iShowCloseButton, ErrorBehaviourCode iErrorBehaviourCode)
		{
			InitializeComponent();
			// The view model receives the page itself, and is kept in a field so OnAppearing can
			// reach it.
			m_ViewModel = new WebViewModelView(this, iMainFormsPageHelper, iHtmlContentId, iTitle, iWebviewType, iShowCloseButton, iErrorBehaviourCode);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}

	/// <summary>
	/// Loads one HTML content (news, terms, service pages) by id and type and shows it. Closing,
	/// and a failed load, leave the way the page was opened.
	/// </summary>
	public class WebViewModelView : SLModelView
	{
		/// <summary>
		/// The id and the type are kept until OnAppearing, where they become the request
		/// parameters.
		/// </summary>
		string m_HtmlContentId;
		string m_WebviewType;

		/// <summary>
		/// HtmlSource is null until the first reply arrives. Its private setter raises no
		/// notification, hence the explicit OnPropertyChanged below.
		/// </summary>
		public HtmlWebViewSource HtmlSource { get; private set; }

		public WebViewModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, string iHtmlContentId, string iTitle, string iWebviewType, bool iShowCloseButton, ErrorBehaviourCode iErrorBehaviourCode)
			: base(iContentPage, iMainFormsPageHelper)
		{
			PageTitle = iTitle;
			m_HtmlContentId = iHtmlContentId;
			m_WebviewType = iWebviewType;
			// One code serves back navigation, generic errors and connection errors, so all three
			// leave the page the same way.
			m_OnBackBehaviourCode = iErrorBehaviourCode;
			m_GenericErrorBehaviourCode = iErrorBehaviourCode;
			m_ConnectionErrorBehaviourCode = iErrorBehaviourCode;

			if (iShowCloseButton)
				AddToolbarCloseButton();
		}

		public override void OnAppearing()
		{
			// The flag is set before the request is sent, so later appearances, including one
			// while loading, never send a second request.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_HTML_CONTENT_ID, m_HtmlContentId);
			lInfoData.AddParam(ParamsInfo.PK_HTML_CONTENT_TYPE, m_WebviewType);
			PerformGetAndFillInformation<WebViewCodeResponseResult>(CommandType.COMMANDREQUEST.CR_GET_WEBVIEW_HTML_CONTENT, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			// The cast with "as" matches because the only request this view model starts is typed
			// WebViewCodeResponseResult.
			HtmlSource = new HtmlWebViewSource { Html = (iResponseResult as WebViewCodeResponseResult).data.HtmlContent };
			// The name string must equal the property name, or the binding never sees the new
			// source.
			OnPropertyChanged("HtmlSource");
		}
	}
}

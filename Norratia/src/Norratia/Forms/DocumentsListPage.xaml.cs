/*
 * Lists documents fetched from the server. The page builds its view model around its XAML list
 * view and forwards each appearance to it. The view model asks for the first page on its first
 * appearance only and hands the response's data to the list. A tapped document opens through
 * Device.OpenUri when its Url is an absolute, well-formed URI.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public partial class DocumentsListPage : ContentPage
	{
		private DocumentsListModelView m_ViewModel;

		public DocumentsListPage(IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();
			// SLListView is the XAML list; the base view model fills it through UpdateListView.
			m_ViewModel = new DocumentsListModelView(this, iMainFormsPageHelper, SLListView);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on every appearance, but the view model's guard lets only the first one load.
			m_ViewModel.OnAppearing();
		}
	}

	public class DocumentItemModel
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Url { get; set; }
	}

	public class DocumentsListResponseResult : ResponseResult
	{
		public ObservableCollection<DocumentItemModel> data { get; set; }
	}

	/// <summary>
	/// The town's documents, a page at a time; a document opens at its address.
	/// </summary>
	public class DocumentsListModelView : SLListModelView<DocumentItemModel, DocumentsListResponseResult>
	{
		public DocumentsListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView)
			: base(iContentPage, iMainFormsPageHelper, iListView)
		{
			PageTitle = Strings.DocumentsPageTitle;
			AddToolbarCloseButton();
		}

		public override void OnAppearing()
		{
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			InformationData lInfoData = new InformationData();
			// A page count of 0 asks for the first page of documents.
			lInfoData.AddParam(ParamsInfo.PK_PAGECOUNT, 0);
			PerformGetAndFillInformation<DocumentsListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_DOCUMENTS_LIST, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			UpdateListView((iResponseResult as DocumentsListResponseResult).data);
		}

		protected override Task PerformOnItemSelected<T>(T iItemSelected)
		{
			string lUrl = (iItemSelected as DocumentItemModel).Url;
			// Relative, empty or null Url values fail this check and the tap does nothing, with no
			// message shown.
			if (Uri.IsWellFormedUriString(lUrl, UriKind.Absolute))
				Device.OpenUri(new Uri(lUrl));
			// Nothing here is awaited, so an already completed task is returned.
			return Task.CompletedTask;
		}
	}
}

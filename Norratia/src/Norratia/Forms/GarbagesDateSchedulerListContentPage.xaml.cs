/*
 * Lists every collection date of one garbage type. The page builds its view model with its XAML
 * list view and the type id, and forwards each appearance to it. The view model requests page 0 on
 * its first appearance only and hands the response's data to the list. No handler for item taps is
 * defined here.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public partial class GarbagesDateSchedulerListContentPage : ContentPage
	{
		private GarbagesDateSchedulerListModelView m_ViewModel;

		public GarbagesDateSchedulerListContentPage(IMainFormsPageHelper iMainFormsPageHelper, int iGarbageId)
		{
			InitializeComponent();
			m_ViewModel = new GarbagesDateSchedulerListModelView(this, iMainFormsPageHelper, SLListView, iGarbageId);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}

	public class GarbagesDateSchedulerListResponseResult : ResponseResult
	{
		/// <summary>
		/// Plain strings: each row is one date text exactly as the server sends it.
		/// </summary>
		public ObservableCollection<string> data { get; set; }
	}

	/// <summary>
	/// Every collection date of one garbage type, a page at a time.
	/// </summary>
	public class GarbagesDateSchedulerListModelView : SLListModelView<string, GarbagesDateSchedulerListResponseResult>
	{
		/// <summary>
		/// The garbage type whose dates are requested; set once, in the constructor.
		/// </summary>
		int m_GarbageId;

		public GarbagesDateSchedulerListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, int iGarbageId)
			: base(iContentPage, iMainFormsPageHelper, iListView)
		{
			PageTitle = Strings.GarbagesSchedulerTitle;
			m_GarbageId = iGarbageId;
		}

		public override void OnAppearing()
		{
			// Later appearances keep the list already loaded.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_GARBAGE_ID, m_GarbageId);
			lInfoData.AddParam(ParamsInfo.PK_PAGECOUNT, 0);
			PerformGetAndFillInformation<GarbagesDateSchedulerListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGES_SCHEDULER_LIST, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			UpdateListView((iResponseResult as GarbagesDateSchedulerListResponseResult).data);
		}
	}
}

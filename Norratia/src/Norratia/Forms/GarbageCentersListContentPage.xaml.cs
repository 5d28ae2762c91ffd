/*
 * Lists the collection centres near the latitude and longitude held in the user info model that
 * FrontController provides. The page builds its view model around its XAML list view and forwards
 * each appearance to it. The request, for page 0, runs only on the first appearance, and its data
 * goes straight to the list. Tapping a centre pushes that centre's detail page, found by its
 * CenterId.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public partial class GarbageCentersListContentPage : ContentPage
	{
		private GarbageCentersListModelView m_ViewModel;

		public GarbageCentersListContentPage(IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();
			m_ViewModel = new GarbageCentersListModelView(this, iMainFormsPageHelper, SLListView);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}

	public class GarbageCentersListResponseResult : ResponseResult
	{
		public ObservableCollection<GarbagesCenterDetailModel> data { get; set; }
	}

	/// <summary>
	/// The collection centres nearest the user's stored position; a centre opens its detail.
	/// </summary>
	public class GarbageCentersListModelView : SLListModelView<GarbagesCenterDetailModel, GarbageCentersListResponseResult>
	{
		public GarbageCentersListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView)
			: base(iContentPage, iMainFormsPageHelper, iListView)
		{
			PageTitle = Strings.GarbagesListPageTitle;
			AddToolbarCloseButton();
		}

		public override void OnAppearing()
		{
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			// The coordinates are read once, at first appearance. If the stored position changes
			// later, the list does not reload while this view model lives.
			UserInfoModel lUserInfoModel = FrontController.Instance.GetUserInfoModel();

			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_LATITUDE, lUserInfoModel.Latitude);
			lInfoData.AddParam(ParamsInfo.PK_LONGITUDE, lUserInfoModel.Longitude);
			lInfoData.AddParam(ParamsInfo.PK_PAGECOUNT, 0);
			PerformGetAndFillInformation<GarbageCentersListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_NEAR, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			UpdateListView((iResponseResult as GarbageCentersListResponseResult).data);
		}

		protected async override Task PerformOnItemSelected<T>(T iItemSelected)
		{
			// The cast is sound because the generic base makes GarbagesCenterDetailModel the
			// list's item type.
			await m_ContentPage.Navigation.PushAsync(new GarbageCenterDetailContentPage(m_MainFormsPageHelper, (iItemSelected as GarbagesCenterDetailModel).CenterId));
		}
	}
}

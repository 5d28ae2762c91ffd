/*
 * Loads and pages the street bins for one garbage type near the user's stored position and fills
 * the page's ListView with them. Tapping a bin opens a single-pin map at its coordinates.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CoreForms;
using System.Collections.ObjectModel;

namespace Norratia.Forms
{
	public class GarbageTypeStreetBinListResponseResult : ResponseResult
	{
		/// <summary>
		/// The response payload whose bin collection fills the list.
		/// </summary>
		public GarbageTypeStreetBinListModel data { get; set; }
	}

	public class GarbageTypeStreetBinListModel
	{
		public ObservableCollection<StreetGarbageBinItemData> StreetGarbageBins { get; set; }
	}

	public class GarbageTypeStreetBinListModelView : SLListModelView<StreetGarbageBinItemData, GarbageTypeStreetBinListResponseResult>
	{
		int m_GarbageTypeId;

		public GarbageTypeStreetBinListModelView (ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, int iGarbageTypeID) : base (iContentPage, iMainFormsPageHelper, iListView)
		{
			// settings
			this.PageTitle = Strings.StreetBinsListTitle;

			// Turns on paging in the base list model view.
			m_PagingSupport = true;

			m_GarbageTypeId = iGarbageTypeID;
		}

		public override void OnAppearing ()
		{
			// The request is sent on the first appearance only, so returning to this page after a
			// pushed map page does not reload the list.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			// The location comes from the stored user info and is not read fresh from the device
			// here.
			UserInfoModel lUserInfoModel = FrontController.Instance.GetUserInfoModel ();

			InformationData lInfoData = new InformationData ();
			lInfoData.AddParam (ParamsInfo.PK_GARBAGETTYPE_ID, m_GarbageTypeId);
			lInfoData.AddParam (ParamsInfo.PK_LONGITUDE, lUserInfoModel.Longitude);
			lInfoData.AddParam (ParamsInfo.PK_LATITUDE, lUserInfoModel.Latitude);
			// The first request asks for page 0.
			lInfoData.AddParam (ParamsInfo.PK_PAGECOUNT, 0);
			PerformGetAndFillInformation<GarbageTypeStreetBinListResponseResult> (CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_STREETBIN_LIST, lInfoData, true);
		}

		protected override void PerformRequestResult<T> (T iResponseResult) {
			base.PerformRequestResult<T> (iResponseResult);

			// Expects the result to be a GarbageTypeStreetBinListResponseResult with a data
			// section and passes its bins to the list.
			this.UpdateListView ((iResponseResult as GarbageTypeStreetBinListResponseResult).data.StreetGarbageBins);
		}

		protected override void PerformErrorRequestResult<T> (T iResponseResult) {
			base.PerformErrorRequestResult<T> (iResponseResult);
		}

		protected async override Task PerformOnItemSelected<T> (T iItemSelected)
		{
			await base.PerformOnItemSelected (iItemSelected);

			StreetGarbageBinItemData lSGBItem = iItemSelected as StreetGarbageBinItemData;
			// The tapped item is read as StreetGarbageBinItemData, and its coordinates, address,
			// description and icon code are passed to the map page.
			await m_ContentPage.Navigation.PushAsync (new SinglePinMapContentPage (m_MainFormsPageHelper, lSGBItem.Latitude, lSGBItem.Longitude, lSGBItem.Address, lSGBItem.Description, lSGBItem.IconCode));
		}
	}
}

/*
 * Lists the dates and places where one garbage type is collected, requested once on first
 * appearance with the type id and page 0. The response's data fills the list as it is. Tapping an
 * entry pushes a single-pin map at that entry's coordinates.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public class GarbageTypeDatePlaceListResponseResult : ResponseResult
	{
		public ObservableCollection<DatePlaceModel> data { get; set; }
	}

	/// <summary>
	/// The dates and places where one garbage type is collected; a place opens on a map.
	/// </summary>
	public class GarbageTypeDatePlaceListModelView : SLListModelView<DatePlaceModel, GarbageTypeDatePlaceListResponseResult>
	{
		/// <summary>
		/// The garbage type whose dates and places are requested; set once, in the constructor.
		/// </summary>
		int m_GarbageId;

		public GarbageTypeDatePlaceListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, int iGarbageId)
			: base(iContentPage, iMainFormsPageHelper, iListView)
		{
			PageTitle = Strings.GarbagesDatePlaceTitle;
			m_GarbageId = iGarbageId;
		}

		public override void OnAppearing()
		{
			// The guard keeps a return from the pushed map page from requesting the list again.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_GARBAGE_ID, m_GarbageId);
			lInfoData.AddParam(ParamsInfo.PK_PAGECOUNT, 0);
			PerformGetAndFillInformation<GarbageTypeDatePlaceListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGES_DATEPLACE_LIST, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			UpdateListView((iResponseResult as GarbageTypeDatePlaceListResponseResult).data);
		}

		protected async override Task PerformOnItemSelected<T>(T iItemSelected)
		{
			DatePlaceModel lDatePlace = iItemSelected as DatePlaceModel;
			// The entry's date and place go to the map page along with its latitude and longitude;
			// the last argument is passed as null.
			await m_ContentPage.Navigation.PushAsync(new SinglePinMapContentPage(m_MainFormsPageHelper, lDatePlace.Latitude, lDatePlace.Longitude, lDatePlace.Date, lDatePlace.Place, null));
		}
	}
}

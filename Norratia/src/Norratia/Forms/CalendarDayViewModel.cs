/*
 * Loads the collections of one calendar day, keyed by the date string passed in, once per page
 * lifetime, and shows them in the list. When the response arrives, the page title is rebuilt from
 * the day's name and number plus the month cut out of that date string, and the list is replaced
 * by the day's collections. Paging is switched off, so the single response is the whole list.
 * Tapping a collection pushes its waste type page, but only when the collection's id parses as an
 * integer.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	public class CalendarDayResponseResult : ResponseResult
	{
		public GarbagesCalendarDayData data { get; set; }
	}

	/// <summary>
	/// The collections of one calendar day; a collection opens its waste type.
	/// </summary>
	public class CalendarDayViewModel : SLListModelView<GarbagesCalendarPreviewData, CalendarDayResponseResult>
	{
		string m_Date;

		public CalendarDayViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, string iDate)
			: base(iContentPage, iMainFormsPageHelper, iListView)
		{
			PageTitle = Strings.CalendarPageTitle;
			// Paging off: one request returns the whole day, so the list never asks for more.
			m_PagingSupport = false;
			m_Date = iDate;
		}

		public override void OnAppearing()
		{
			// The request runs only on the first appearance; coming back from a pushed waste type
			// page keeps the list as it was loaded.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_DATE, m_Date);
			PerformGetAndFillInformation<CalendarDayResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR_DAY_DETAILS, lInfoData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			GarbagesCalendarDayData lDay = (iResponseResult as CalendarDayResponseResult).data;
			// Substring(5, 2) expects a "yyyy-MM-dd" date, where characters 5 and 6 are the month,
			// so the title reads "DayName DayNumber/MM"; a date shorter than seven characters
			// throws here.
			PageTitle = lDay.DayName + " " + lDay.DayNumber + "/" + m_Date.Substring(5, 2);
			OnPropertyChanged("PageTitle");

			ItemsList.Clear();
			// The list is cleared first so a repeated response replaces rows instead of adding to
			// them. A null GarbageList becomes an empty collection.
			UpdateListView(new ObservableCollection<GarbagesCalendarPreviewData>(lDay.GarbageList ?? new System.Collections.Generic.List<GarbagesCalendarPreviewData>()));
		}

		protected async override Task PerformOnItemSelected<T>(T iItemSelected)
		{
			int lGarbageId;
			// A GarbageId that is not an integer is ignored without a message. The false argument
			// is iShowCloseButton on the pushed page.
			if (int.TryParse((iItemSelected as GarbagesCalendarPreviewData).GarbageId, out lGarbageId))
				await m_ContentPage.Navigation.PushAsync(new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, lGarbageId, false));
		}
	}
}

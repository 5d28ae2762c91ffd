/*
 * Shows a waste calendar one week at a time. On first appearance it requests the calendar for a
 * week number, and the next and previous commands request it again after moving that number. Each
 * response sets the heading and refills the list from DaysSequential. Selecting an entry opens a
 * details page or a web page, depending on its ContentType string.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace Norratia.Forms
{
	public class GarbageTypesCalendarListModelView : SLListModelView<GarbagesCanledarListItemData, GarbagesCalendarListResponseResult>
	{
		//  ************* Fields Begin
		private int m_WeekId;

        //  ************* Fields End

        //  ************* Properties Begin
        public string Head { get; private set; }
        
        public Command ShowNextWeek { get; private set; }
        public Command ShowPrevWeek { get; private set; }
        
        //  ************* Properties End

        //  ************* Public Begin
        public GarbageTypesCalendarListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, int iWeekId)
            : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            // Paging is off for this list, so a week change replaces the content instead of
            // extending it.
            m_PagingSupport = false;

            m_WeekId = iWeekId;
            // Empty until the first response arrives, so the bound heading has a value before
            // loading finishes.
            Head = string.Empty;

            PageTitle = Strings.GarbageTypesCalendarTitle;

            AddToolbarCloseButton();

            ShowNextWeek = new Command((obj) => { ShowNextWeekButtonPressed(); });
            ShowPrevWeek = new Command((obj) => { ShowPrevWeekButtonPressed(); });
        }

        public override void OnAppearing()
        {
            // The flag limits loading to the first appearance. Returning from a pushed details
            // page does not reload, so the week the user moved to stays shown.
            if (m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;

            CoreForms.InformationData infData = new CoreForms.InformationData();

            // The week number is the only parameter sent with the request.
            infData.AddParam(CoreForms.ParamsInfo.PK_CALENDAR_WEEK, m_WeekId);

            PerformGetAndFillInformation<GarbagesCalendarListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR, infData, true);
        }
        
        //  ************* Public End

        //  ************* Protected Begin
        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            // Head has a private setter with no change notification, so the explicit
            // OnPropertyChanged below is what refreshes the bound heading.
            Head = (iResponseResult as GarbagesCalendarListResponseResult).data.Head;

            UpdateListView((iResponseResult as GarbagesCalendarListResponseResult).data.DaysSequential);

            OnPropertyChanged("Head");
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        protected async override Task PerformOnItemSelected<T>(T iItemSelected)
        {
            await base.PerformOnItemSelected<T>(iItemSelected);

            GarbagesCanledarListItemData item = iItemSelected as GarbagesCanledarListItemData;

            // Entries whose ContentType is none of these three values do not navigate.
            if (item.ContentType == "garbage")
            {
                int garbageId = 0;
                // If GarbageId does not parse, garbageId stays 0 and that value is passed to the
                // details page.
                int.TryParse(item.GarbageId, out garbageId);

                GarbageTypeDetailsContentPage garbageTypeDetailsContentPage = new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, garbageId, false);
                await m_ContentPage.Navigation.PushAsync(garbageTypeDetailsContentPage);
            }
            else if (item.ContentType == "disinfestation")
            {
                // Web entries pass the raw GarbageId string unparsed, together with the
                // notification web view type.
                WebViewPage webViewPage = new WebViewPage(m_MainFormsPageHelper, item.GarbageId, Strings.DisinfestationPageTitle, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION, false, ErrorBehaviourCode.POP_PAGE);
                await m_ContentPage.Navigation.PushAsync(webViewPage);
            }
            else if (item.ContentType == "sweeping")
            {
                WebViewPage webViewPage = new WebViewPage(m_MainFormsPageHelper, item.GarbageId, Strings.SweepingPageTitle, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION, false, ErrorBehaviourCode.POP_PAGE);
                await m_ContentPage.Navigation.PushAsync(webViewPage);
            }
        }

        //  ************* Protected End

        //  ************* Private Begin 
        private void ShowNextWeekButtonPressed()
        {
            // For example, week 0 becomes 1 on one press. There is no bound in either direction.
            ++m_WeekId;

            // Clearing first empties the list at once, before the request for the new week is
            // issued.
            ItemsList.Clear();

            CoreForms.InformationData infData = new CoreForms.InformationData();

            infData.AddParam(CoreForms.ParamsInfo.PK_CALENDAR_WEEK, m_WeekId);

            PerformGetAndFillInformation<GarbagesCalendarListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR, infData, true);
        }

        private void ShowPrevWeekButtonPressed()
        {
            // Mirrors ShowNextWeekButtonPressed with the week decremented, so week 0 becomes -1.
            --m_WeekId;

            ItemsList.Clear();

            CoreForms.InformationData infData = new CoreForms.InformationData();

            infData.AddParam(CoreForms.ParamsInfo.PK_CALENDAR_WEEK, m_WeekId);

            PerformGetAndFillInformation<GarbagesCalendarListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR, infData, true);
        }

        //  ************* Private End
    }
}

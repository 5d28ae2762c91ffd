/*
 * Drives the paged list of the user's reports. On first appearance it requests
 * CR_GET_MYSEGNALATIONS with a page count of 0. The response reaches PerformRequestResult, and
 * UpdateListView wraps each returned item in a MySegnalationViewModel and appends it to ItemsList.
 * Selecting a row opens a details page for that communication id.
 */
using System;
using Xamarin.Forms;
using CoreForms;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Norratia.Forms
{
    public class MySegnalationListViewModel : SLListModelView<MySegnalationViewModel,
       MySegnalationsResponseResult>
    {
        public MySegnalationListViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView) :
            base(iContentPage, iMainFormsPageHelper, iListView)
        {
            PageTitle = Strings.MySegnalationsPageTitle;

            m_PagingSupport = true;

            AddToolbarCloseButton();
        }

        public override void OnAppearing()
        {
            // The flag lets the analytics view and the first request run only once, so later
            // appearances neither resend the request nor append the same items again.
            if (m_PageAlreadyAppeared)
                return;

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.REPORT_STATUS_NAME);

            m_PageAlreadyAppeared = true;

            InformationData lPageCounter = new InformationData();
            lPageCounter.AddParam(ParamsInfo.PK_PAGECOUNT, 0);

            PerformGetAndFillInformation<MySegnalationsResponseResult>
                (CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATIONS, lPageCounter, true);
        }

        //OVERRIDED -------------------------
        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);
            // The response is cast to MySegnalationsResponseResult and its data.CommunicationsList
            // is read, so the payload must carry that list.
            UpdateListView(((iResponseResult as MySegnalationsResponseResult).data.CommunicationsList));
        }

        protected void UpdateListView(ObservableCollection<MySegnalationItemListModel> iElements)
        {
            // The base CheckEmptyList judges the count first, and a true result stops processing.
            // An empty page that gets past it sets m_IsPagingOver instead of adding rows.
            if (CheckEmptyList(iElements.Count))
                return;

            if (iElements.Count == 0)
            {
                m_IsPagingOver = true;
                return;
            }

            foreach (MySegnalationItemListModel lItem in iElements)
            {
                // Rows are appended rather than replaced, so each page extends the existing list.
                ItemsList.Add(new MySegnalationViewModel(lItem));
            }
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        protected async override Task PerformOnItemSelected<T>(T iItemSelected)
        {
            await base.PerformOnItemSelected(iItemSelected);
            var lMySegnalation = iItemSelected as MySegnalationViewModel;
            // The selection is cast to MySegnalationViewModel so that its CommunicationID can be
            // passed to the details page.
            await m_ContentPage.Navigation.PushAsync(new MySegnalationDetailsPage(m_MainFormsPageHelper, lMySegnalation.CommunicationID, false, false));
        }
    }
}

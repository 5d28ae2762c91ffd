/*
 * Loads the garbage types and fills the list view from them. It also opens a detail page when a
 * row is tapped. On its first appearance it logs an analytics view and sends a garbage types
 * request, filtered by the given ids when there are any. The response goes to UpdateListView.
 * Paging is turned off, so the list is one fetch. Selecting an item pushes
 * GarbageTypeDetailsContentPage for that item's GarbageId.
 */
using System;
using Xamarin.Forms;
using CoreForms;
using System.Threading.Tasks;

namespace Norratia.Forms
{
    public class GarbageTypesListModelView : SLListModelView<GarbageTypesItemListModel, GarbageTypesListResponseResult>
    {

        int[] m_ListIds;

        public GarbageTypesListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView, int[] iListIds, bool iShowCloseButton = true) : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            m_ListIds = iListIds;
            PageTitle = Strings.GarbageTypeListPageTitle;

            // Paging is turned off; the whole list comes from the single request made in
            // OnAppearing.
            m_PagingSupport = false;

            if (iShowCloseButton)
            {
                AddToolbarCloseButton();
            }
        }

        override public void OnAppearing()
        {
            if (m_PageAlreadyAppeared)
                return;

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.GARBAGE_TYPES_LIST);
            m_PageAlreadyAppeared = true;
            // A null id array sends a null request, so the call carries no id filter; an empty
            // array is still sent as a filter parameter.
            if (m_ListIds != null)
            {
                InformationData lInformationRequest = new InformationData();
                lInformationRequest.AddParam(ParamsInfo.PK_GARBAGETYPES_ID_LIST, m_ListIds);

                PerformGetAndFillInformation<GarbageTypesListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPES, lInformationRequest, true);
            }
            else
            {
                PerformGetAndFillInformation<GarbageTypesListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPES, null, true);
            }
        }

        override protected void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult<T>(iResponseResult);

            // The cast assumes the GarbageTypesListResponseResult requested above; its data and
            // GarbageTypeList must be present to fill the list.
            UpdateListView((iResponseResult as GarbageTypesListResponseResult).data.GarbageTypeList);
        }

        override protected void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult<T>(iResponseResult);
        }

        async override protected Task PerformOnItemSelected<T>(T iItemSelected)
        {
            await base.PerformOnItemSelected(iItemSelected);

            var lItemDetail = iItemSelected as GarbageTypesItemListModel;
            // The base selection handling is awaited first; then the detail page is pushed onto
            // this page's navigation stack with the selected GarbageId and false.
            await m_ContentPage.Navigation.PushAsync(new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, lItemDetail.GarbageId, false));
        }

    }
}

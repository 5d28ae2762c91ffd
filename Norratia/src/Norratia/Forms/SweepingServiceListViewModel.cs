/*
 * Shows the sweeping service addresses as a grouped list and routes taps to a news page, a popup
 * or a POI detail page. On first appearance it requests the list from the server, and
 * PerformRequestResult rebuilds SweepingServiceList as one headed group per server entry before
 * making the list visible. Any later PK_MESSAGE_UPDATE_LIST message repeats the same request, so
 * the list refreshes without a new appearance.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

using System.Net.Http;



namespace Norratia.Forms
{
    public class SweepingServiceListViewModel : SLListModelView<SweepingServiceListModel, SweepingServiceListResponseResult>, IPoiListViewModel
    {
        public Command AddPoiButtonCommand { private set; get; }
        public ObservableCollection<SweepingServiceElementViewModel> SweepingServiceList { set; get; }
        public bool ListViewIsVisible { private set; get; }

        public SweepingServiceListViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView)
            : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            m_PagingSupport = false;
            PageTitle = Strings.SweepingServicePageTitle;
            AddToolbarCloseButton();
            SweepingServiceList = new ObservableCollection<SweepingServiceElementViewModel>();

            // Swaps the base class's selection handler for this one; removing a handler that was
            // never attached does nothing, so the line is harmless either way.
            iListView.ItemSelected -= OnItemSelected;
            iListView.ItemSelected += OnSweepingServiceItemSelected;

            // Create the Add POI button command.    
            AddPoiButtonCommand = new Command(AddPoiHandleAction);

            // Consume the refresh list event when a POI is added ot modified
            MessagingCenter.Subscribe<PoiModel>(this, CoreForms.ParamsInfo.PK_MESSAGE_UPDATE_LIST, RefreshListHandleAction);
        }

        #region public methods
        async public override void OnAppearing()
        {
            // The flag is set before the request, so returning from a pushed page does not reload;
            // later refreshes come only from the message subscription.
            if (!m_PageAlreadyAppeared)
            {
                // Send GA View
                GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.SWEEPING_SERVICE);

                m_PageAlreadyAppeared = true;

                CoreForms.InformationData sweepingServiceInformationData = new CoreForms.InformationData();
                PerformGetAndFillInformation<SweepingServiceListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_SWEEPING_SERVICE_LIST, sweepingServiceInformationData, true);
            }
        }

        /// <summary>
        /// Public so other code holding this view model, such as the popup given it on selection,
        /// can open the news page.
        /// </summary>
        async public void OpenPoiNews(string iIDNews)
        {
            // Navigate the the news page
            await m_ContentPage.Navigation.PushAsync(new WebViewPage(m_MainFormsPageHelper, iIDNews, Strings.SweepingPageTitle, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION, false, ErrorBehaviourCode.POP_PAGE));
        }

        async public void OpenPoiDetailPage(PoiModel iPoiModel)
        {
            // Wrapping the detail page in its own NavigationPage gives the modal page a navigation
            // bar and stack of its own.
            await m_ContentPage.Navigation.PushModalAsync(new NavigationPage(new PoiDetailPage(m_MainFormsPageHelper, iPoiModel)));
        }

        #endregion

        #region protected methods
        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            // Get sweeping service list
            SweepingServiceListResponseResult lSweepingServiceListResponseResult = iResponseResult as SweepingServiceListResponseResult;
            List<SweepingServiceListModel> lSweepingServiceModelsList = lSweepingServiceListResponseResult.data;

            // Parse Server data
            int lHeader = 0;
            // Clearing first makes each refresh replace the groups instead of appending a second
            // copy.
            SweepingServiceList.Clear();
            foreach (SweepingServiceListModel lSweepingServiceListModel in lSweepingServiceModelsList)
            {
                // Generate an elt of SweepingServiceList, grouped by heading of each elt of data from server
                SweepingServiceElementViewModel lSweepingServiceElementViewModel = new SweepingServiceElementViewModel();
                // Headings go by position, not by the Type field: the first server entry becomes
                // the my-home group and the second the other-address group, so with three entries
                // the third keeps a null heading.
                if (lHeader == 0)
                    lSweepingServiceElementViewModel.Heading = Strings.SweepingServiceListGroupMyHome;
                else if (lHeader == 1)
                    lSweepingServiceElementViewModel.Heading = Strings.SweepingServiceListGroupOtherAdress;
                // The group is itself the list of its POIs, so adding the addresses fills the
                // group the ListView binds to.
                lSweepingServiceElementViewModel.AddRange(lSweepingServiceListModel.Addresses);
                SweepingServiceList.Add(lSweepingServiceElementViewModel);
                lHeader++;
            }

            // Notify update view
            OnPropertyChanged("SweepingServiceList");
            ListViewIsVisible = true;
            // The auto-property raises no change event itself, so the notification is sent by name
            // after setting it.
            OnPropertyChanged("ListViewIsVisible");
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }
        #endregion

        #region protected methods
        async protected void OnSweepingServiceItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Don't do anything if the user has just deselected a cell.
            if (e.SelectedItem == null)
                return;


            // Get the selected news
            PoiModel lSelectedNews = e.SelectedItem as PoiModel;
            // Example: a SWEEPING POI with an empty NextEvent skips the popup and opens its detail
            // page; a HOME_ADDRESS POI without NextEvent opens nothing and is only deselected.
            bool lHasNewsToDisplay = !string.IsNullOrEmpty(lSelectedNews.NextEvent);


            // If type is Address (not sweeping) and has news goto news page
            if (lSelectedNews.Type == PoiType.HOME_ADDRESS && lHasNewsToDisplay)
                OpenPoiNews(lSelectedNews.IDNews);
            // If type is Sweeping and has news, display pop-up
            else if (lSelectedNews.Type == PoiType.SWEEPING && lHasNewsToDisplay)
            {
                PoiOptionSelectionPopupPage lPoiOptionSelectionPopupPage = new PoiOptionSelectionPopupPage(this, lSelectedNews);
                await m_ContentPage.Navigation.PushPopupAsync(lPoiOptionSelectionPopupPage, true);
            }
            else if (lSelectedNews.Type == PoiType.SWEEPING && !lHasNewsToDisplay)
                OpenPoiDetailPage(lSelectedNews);

            // Deselect this cell.
            ListView lSender = sender as ListView;
            // Clearing the selection raises ItemSelected again with a null item, which the check
            // at the top returns on; without it, tapping the same row twice would not fire again.
            lSender.SelectedItem = null;
        }

        async private void AddPoiHandleAction(object obj)
        {
            await m_ContentPage.Navigation.PushAsync(new AddPoiPage(m_MainFormsPageHelper, PoiType.SWEEPING));
        }

        /// <summary>
        /// The PoiModel sent with the message is not used; the whole list is requested again and
        /// the reply replaces all groups.
        /// </summary>
        private void RefreshListHandleAction(PoiModel iPoiDetailViewModel)
        {
            CoreForms.InformationData lSweepingServiceInformationData = new CoreForms.InformationData();
            PerformGetAndFillInformation<SweepingServiceListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_SWEEPING_SERVICE_LIST, lSweepingServiceInformationData, true);
        }
        #endregion
    }
}

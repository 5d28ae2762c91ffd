/*
 * Loads and shows the user's car parking entries and handles taps on them. The list is fetched on
 * first appearance, and again whenever a PK_MESSAGE_UPDATE_LIST message arrives, such as the one
 * AddPoiViewModel sends after an add or edit. Tapping a parking entry opens either an option popup
 * or its detail page.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class CarsParkingListViewModel : SLListModelView<PoiModel, CarsParkingListResponseResult>, IPoiListViewModel
    {
        public Command AddPoiButtonCommand { get; private set; }

        public CarsParkingListViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView) : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            PageTitle = Strings.CarsParkingListPageTitle;
            m_PagingSupport = false;

            AddToolbarCloseButton();

            AddPoiButtonCommand = new Command(AddPoiHandleAction);

            // Subscribed once with this view model as subscriber; the handler ignores the model it
            // is sent and reloads the whole list.
            MessagingCenter.Subscribe<PoiModel>(this, CoreForms.ParamsInfo.PK_MESSAGE_UPDATE_LIST, RefreshListHandleAction);
        }

        public override void OnAppearing()
        {
            // Later appearances do not fetch again; fresh data arrives only through the update
            // message.
            if (m_PageAlreadyAppeared)
                return;

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.CAR_PARKING);

            m_PageAlreadyAppeared = true;

            CoreForms.InformationData data = new CoreForms.InformationData();
            PerformGetAndFillInformation<CarsParkingListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_MY_CARS_LIST, data);
        }

        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            // The cast assumes a CarsParkingListResponseResult, which is the type both list
            // requests here ask for.
            UpdateListView((iResponseResult as CarsParkingListResponseResult).data);
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        protected async override Task PerformOnItemSelected<T>(T iItemSelected)
        {
            await base.PerformOnItemSelected(iItemSelected);

            var poiModel = iItemSelected as PoiModel;
            // An entry counts as having a next event when NextEvent is neither null nor empty.
            bool poiHasNextEvent = !string.IsNullOrEmpty(poiModel.NextEvent);
           
            // Parking entries with an event get the option popup, which is handed this view model.
            // Parking entries without one open their detail page modally inside a NavigationPage.
            // Entries of any other type do nothing.
            if(poiModel.Type == PoiType.CAR_PARKING && poiHasNextEvent)
            {
                PoiOptionSelectionPopupPage _poiOptionSelectionPopupPage = new PoiOptionSelectionPopupPage(this, poiModel);
                await m_ContentPage.Navigation.PushPopupAsync(_poiOptionSelectionPopupPage);
            }
            else
            {
                if (poiModel.Type == PoiType.CAR_PARKING && !poiHasNextEvent)
                {
                    await m_ContentPage.Navigation.PushModalAsync(new NavigationPage(new PoiDetailPage(m_MainFormsPageHelper, poiModel)));
                }
            }  
        }

        private async void AddPoiHandleAction(object obj)
        {
            await m_ContentPage.Navigation.PushAsync(new AddPoiPage(m_MainFormsPageHelper, PoiType.CAR_PARKING));
        }

        private void RefreshListHandleAction(PoiModel iPoiDetailViewModel)
        {
            // The current items are cleared before the full list is requested again.
            ItemsList.Clear();

            CoreForms.InformationData data = new CoreForms.InformationData();
            PerformGetAndFillInformation<CarsParkingListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_MY_CARS_LIST, data);
        }

        /// <summary>
        /// Opens the linked news in a web view titled like this list; on error the web view pops
        /// back here.
        /// </summary>
        public async void OpenPoiNews (string iIDNews)
        {
            await m_ContentPage.Navigation.PushAsync(new WebViewPage(m_MainFormsPageHelper, iIDNews, Strings.CarsParkingListPageTitle, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION,false, ErrorBehaviourCode.POP_PAGE));
        }
        
        /// <summary>
        /// Opens the same modal detail page that a tap on an entry without a next event opens.
        /// </summary>
        public async void OpenPoiDetailPage (PoiModel iPoiModel)
        {
            await m_ContentPage.Navigation.PushModalAsync(new NavigationPage(new PoiDetailPage(m_MainFormsPageHelper, iPoiModel)));
        }
    }
}

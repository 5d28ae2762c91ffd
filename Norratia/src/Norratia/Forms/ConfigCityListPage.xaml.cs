/*
 * Lets the user search for a city and pick one from the suggestions. Each search text of two or
 * more characters restarts a 500 ms wait, after which a suggestions request carrying the current
 * language is sent, and the returned predictions replace the list. Selecting a prediction first
 * asks whether the city is supported. A supported city closes the page at once, while any other
 * city needs confirmation in an alert and is then marked as generic. SelectionState and
 * SelectedCity are exposed on the page for reading, and the close button resets both before
 * closing with no data.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using System.Threading;
using CoreForms;
using System.Globalization;

namespace Norratia.Forms
{
	public partial class ConfigCityListPage : ContentPage
	{
        /// <summary>
        /// Read straight from the view model, so it reflects the latest selection or reset.
        /// </summary>
        public CONFIG_CITY_SELECTION_STATE SelectionState { 
            get { return m_ViewModel.SelectionState; }
        }

        public string SelectedCity
        {
            get { return m_ViewModel.SelectedCity; }
        }

        /// <summary>
        /// A public property despite its field-style name, set once in the constructor.
        /// </summary>
        public ConfigCityListViewModel m_ViewModel { get; set; }

        public ConfigCityListPage(IMainFormsPageHelper iMainFormsPageHelper)
		{			
			InitializeComponent();
            m_ViewModel = new ConfigCityListViewModel(this, iMainFormsPageHelper, this.ListView);
            BindingContext = m_ViewModel;
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, while the view model's own OnAppearing only acts the first
            // time.
            SearchEntry.Focus();
            m_ViewModel.OnAppearing();
        }

        /// <summary>
        /// Forwards every text change to the view model, which decides whether to search, wait or
        /// reset.
        /// </summary>
        void HandleWhereTextChanged(object sender, TextChangedEventArgs iEventArgs)
        {
            m_ViewModel.OnSearchTextChange(iEventArgs);
        }
    }

    public class ConfigCityListViewModel : SLListModelView<GooglePlacesModel, GooglePlacesResponseResult>
    {
        public CONFIG_CITY_SELECTION_STATE SelectionState { get; private set; }

        public string SelectedCity { get; private set; }

        public bool InfoTextIsVisible { get; private set; }

        public Command CloseButtonCommand { get; private set; }

        /// <summary>
        /// Replaced by a fresh source on each qualifying keystroke. Only the current source's token
        /// can let the pending delayed search run.
        /// </summary>
        CancellationTokenSource m_citySearchingCancellationToken = new CancellationTokenSource();

        public ConfigCityListViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView)
            : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            // Pull-to-refresh is turned off because the list only shows results for the typed
            // text.
            m_ListView.IsPullToRefreshEnabled = false;

            //no need to enable paging because all the search results are returned in a single call
            m_PagingSupport = false;
            CloseButtonCommand = new Command(HandleCloseButtonCommand);
            SelectionState = CONFIG_CITY_SELECTION_STATE.NONE;
            SelectedCity = string.Empty;
            // The info text shows while there are no results and is hidden as soon as a search
            // starts.
            InfoTextIsVisible = true;
        }

        public override void OnAppearing()
        {
            if (m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;
        }

        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            // An empty predictions list brings the info text back instead of showing an empty
            // list.
            InfoTextIsVisible = (iResponseResult as GooglePlacesResponseResult).predictions.Count == 0;
            OnPropertyChanged("InfoTextIsVisible");

            // Clearing first makes each response replace the earlier results instead of adding to
            // them.
            ItemsList.Clear();
            UpdateListView((iResponseResult as GooglePlacesResponseResult).predictions);
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        /// <summary>
        /// Sets the selection state and the city name before the support check, so they are already
        /// set whichever branch follows.
        /// </summary>
        protected override async Task PerformOnItemSelected<T>(T iItemSelected)
        {
            await base.PerformOnItemSelected(iItemSelected);

            //mark the city as selected
            SelectionState = CONFIG_CITY_SELECTION_STATE.SELECTED;
            // SelectedCity takes the short main text, while the page is later closed with the full
            // description.
            SelectedCity = (iItemSelected as GooglePlacesModel).structured_formatting.main_text;
            string placeId = (iItemSelected as GooglePlacesModel).place_id;

            //check if city is available
            var lInformationData = new InformationData();
            lInformationData.AddParam(ParamsInfo.PK_CONFIG_CITY_NAME_SELECTED, SelectedCity);
            lInformationData.AddParam(ParamsInfo.PK_CONFIG_PLACE_ID, placeId);

            // The progress indicator covers the awaited support check and is dismissed right after
            // it returns.
            m_ProgressHUD.ShowProgresHUD(string.Empty, false);

            var lValue = await FrontController.Instance.Execute<IsCitySupportedResponseResult>(CommandType.COMMANDREQUEST.CR_GET_IS_CITY_SUPPORTED, lInformationData);

            m_ProgressHUD.DismissHUD();

            // A supported city closes the page with the generic flag false. Otherwise the user
            // must confirm before the page closes.
            if (lValue.data.IsRiciclarioTown)
            {
                OpenMapWithSelectedLocation(iItemSelected as GooglePlacesModel, false);
            }
            else
            {
                ShowGenericCityAlert(iItemSelected as GooglePlacesModel);
            }
        }

        /// <summary>
        /// Only the confirm button continues. On cancel the page stays open and SelectionState
        /// remains SELECTED.
        /// </summary>
        private async void ShowGenericCityAlert(GooglePlacesModel googlePlacesModel)
        {
            bool lResult = await m_ContentPage.DisplayAlert(Strings.ConfigCityNotFoundAlertTitle,
                Strings.ConfigCityNotFoundAlertMessage,
                Strings.NextButton,
                Strings.Cancell);

            if (lResult)
            {
                // Marked as generic before closing, so the state reads GENERIC_CITY when the page
                // is closed.
                SelectionState = CONFIG_CITY_SELECTION_STATE.GENERIC_CITY;
                OpenMapWithSelectedLocation(googlePlacesModel, true);
            }
        }

        /// <summary>
        /// Closes the page and passes back the location description together with the generic flag.
        /// </summary>
        private void OpenMapWithSelectedLocation(GooglePlacesModel googlePlacesModel, bool genericCity)
        {
            string locationName = googlePlacesModel.description;

            //capture result
            var lInformationData = new InformationData();

            lInformationData.AddParam(ParamsInfo.PK_CONFIG_CITY_NAME, locationName);
            lInformationData.AddParam(ParamsInfo.PK_CONFIG_GENERIC, genericCity);

            //close popup
            m_MainFormsPageHelper.ClosePage(lInformationData);
        }

        public void OnSearchTextChange(TextChangedEventArgs iEventArgs)
        {
            // A single character does nothing, so typing "R" waits while "Ro" schedules a search.
            if (iEventArgs.NewTextValue.Length > 1)
            {
                InfoTextIsVisible = false;
                OnPropertyChanged("InfoTextIsVisible");

                // Swaps in a new token source and cancels the old one. The earlier delay then ends
                // as cancelled, and OnlyOnRanToCompletion skips its search. For example, typing
                // "Rom" and then "Roma" within 500 ms sends only the "Roma" request. The
                // continuation runs on the synchronization context captured here.
                Interlocked.Exchange(ref m_citySearchingCancellationToken, new CancellationTokenSource()).Cancel();
                Task.Delay(TimeSpan.FromMilliseconds(500), m_citySearchingCancellationToken.Token)
                    .ContinueWith(t =>
                    {
                        PerformSearch(iEventArgs.NewTextValue);
                    }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());


            }
            else if (iEventArgs.NewTextValue.Length == 0)
            {
                // Emptying the field cancels any pending search and restores the info text.
                // Deleting back to one character leaves the current results in place.
                m_citySearchingCancellationToken.Cancel();
                ResetList();
            }
        }

        private void PerformSearch(string FilterString)
        {
            var lInformationData = new InformationData();
            lInformationData.AddParam(ParamsInfo.PK_CONFIG_CITY_NAME, FilterString);
            // Sends the two-letter language code of the current culture with the typed text.
            lInformationData.AddParam(ParamsInfo.PK_LANG, CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

            PerformGetAndFillInformation<GooglePlacesResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_SUGGESTIONS, lInformationData, false);
        }

        private void ResetList()
        {
            ItemsList.Clear();
            InfoTextIsVisible = true;
            OnPropertyChanged("InfoTextIsVisible");
        }

        /// <summary>
        /// Resets the outcome to NONE with an empty city, so the state does not look like a
        /// selection, then closes without data.
        /// </summary>
        void HandleCloseButtonCommand()
        {
            SelectionState = CONFIG_CITY_SELECTION_STATE.NONE;
            SelectedCity = string.Empty;
            m_ProgressHUD.DismissHUD();
            m_MainFormsPageHelper.ClosePage(null);
        }
    }

    public class GoogleCityItemModel
    {
        public string Text { get; set; }
    }
}

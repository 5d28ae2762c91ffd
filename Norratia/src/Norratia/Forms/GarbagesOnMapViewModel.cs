/*
 * Drives a map of points of interest that can be filtered by type. On first appearance it requests
 * the list for the active type. Each result replaces the pins, and a result for all types also
 * stores the list of types and centres the map on the user's position. Tapping a cluster or a
 * clustered item requests the points at that position under the same filter and shows them in a
 * popup. The filter page opens once the types are known and reports a choice through a
 * messaging-center message, which updates the filter label and reloads the list.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using CoreForms;
using Rg.Plugins.Popup.Extensions;

namespace Norratia.Forms
{
    public class GarbagesOnMapViewModel: SLMapModelView
    {
        public Command OpenFiltersCommand { get; private set; }
        public String ActiveFilterIcon { get; private set; }
        public String ActiveFilterText { get; private set; }
        public bool ActiveFilterIconIsVisible { get; private set; }

        /// <summary>
        /// Sent with every list and cluster request; it starts as all types and returns to all
        /// types when a message carries an empty type.
        /// </summary>
        string m_ActivePoiTypeFilter = CoreForms.ParamsInfo.PK_POI_TYPE_ALL;
        /// <summary>
        /// Filled only by all-types responses, so it keeps the full list of types while a narrower
        /// filter is active; it stays null until the first such response.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<POIsItemListModel> m_FilterTypes;

		public GarbagesOnMapViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, SlCustomMap iMap) : base(iContentPage, iMainFormsPageHelper, iMap)
		{
			AddToolbarCloseButton();

			PageTitle = Strings.PointsOfInterestTitle;

			ResetFilterUI();

			OpenFiltersCommand = new Command(OpenFiltersCommandHandleAction);

			// The sender of the message is the chosen type item, and the handler reads the type,
			// title and icon from it.
			MessagingCenter.Subscribe<POIsItemListModel>(this, CoreForms.ParamsInfo.PK_MESSAGE_RELOAD_POI_ON_MAP, ReloadPoiHandleAction);
        }

		override public void OnAppearing()
		{
			base.OnAppearing();

            // Later appearances skip both the analytics view and the refetch, so after the first
            // one the list is reloaded only by filter messages.
            if (m_PageAlreadyAppeared) {  return; }

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.GARBAGE_ON_MAP);

			m_PageAlreadyAppeared = true;

			CoreForms.InformationData _Info = new CoreForms.InformationData();
			_Info.AddParam(CoreForms.ParamsInfo.PK_POI_TYPE, m_ActivePoiTypeFilter);
			PerformGetAndFillInformation<POIsListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_POIS_LIST, _Info, true);
		}

        async protected override void OnClusterTapOnMap(object iSender, Position iPosition)
        {
			CoreForms.InformationData _Info = new CoreForms.InformationData();
			// The tapped position is sent with the active type filter, like the cluster item tap
			// below.
			_Info.AddParam(CoreForms.ParamsInfo.PK_LATITUDE, iPosition.Latitude);
			_Info.AddParam(CoreForms.ParamsInfo.PK_LONGITUDE, iPosition.Longitude);
			_Info.AddParam(CoreForms.ParamsInfo.PK_POI_TYPE, m_ActivePoiTypeFilter);

            var _Response = await CoreForms.FrontController.Instance.Execute<ClusterPOIListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_CLUSTER_POIS, _Info);

            GarbagesOnMapPopupPage _Page = new GarbagesOnMapPopupPage(m_ContentPage, m_MainFormsPageHelper, _Response.data);
            await m_ContentPage.Navigation.PushPopupAsync(_Page);
        }

		/// <summary>
		/// Sends the same request as a cluster tap, but with the item's own coordinates instead of
		/// the tapped position.
		/// </summary>
		async protected override void OnClusterItemTapOnMap(object iSender, POIsItemListModel iPoi)
		{
			CoreForms.InformationData _Info = new CoreForms.InformationData();
			_Info.AddParam(CoreForms.ParamsInfo.PK_LATITUDE, iPoi.Latitude);
			_Info.AddParam(CoreForms.ParamsInfo.PK_LONGITUDE, iPoi.Longitude);
			_Info.AddParam(CoreForms.ParamsInfo.PK_POI_TYPE, m_ActivePoiTypeFilter);

			var _Response = await CoreForms.FrontController.Instance.Execute<ClusterPOIListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_CLUSTER_POIS, _Info);

			GarbagesOnMapPopupPage _Page = new GarbagesOnMapPopupPage(m_ContentPage, m_MainFormsPageHelper, _Response.data);
			await m_ContentPage.Navigation.PushPopupAsync(_Page);
		}

		/// <summary>
		/// Casts every result to POIsListResponseResult, which matches the only request type this
		/// class sends through PerformGetAndFillInformation.
		/// </summary>
		override protected void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            Device.BeginInvokeOnMainThread(() =>
            {
				CustomPins = (iResponseResult as POIsListResponseResult).data.Pois;
                OnPropertyChanged("CustomPins");

				// A reload under a narrower filter leaves the stored type list and the map centre
				// as they were.
				if (m_ActivePoiTypeFilter == CoreForms.ParamsInfo.PK_POI_TYPE_ALL)
				{
					m_FilterTypes = (iResponseResult as POIsListResponseResult).data.PoiTypes;
					CoreForms.UserInfoModel _User = CoreForms.FrontController.Instance.GetUserInfoModel();

					// Centres on the user's stored position with a 500 m distance and zoom level
					// 15, not on the pins.
					CenterMapPosition = new CenterMapPositionModel() {
						Latitude = _User.Latitude,
						Longitude = _User.Longitude,
						DistanceInMeters = 500, 
                        DistanceInZoomLevel = 15
					};
					OnPropertyChanged("CenterMapPosition");
				}
            });
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        protected override void InitMapRegion()
        {
        }

		protected override void PerformErrorRequestResult<T>(T iResponseResult)
		{
			base.PerformErrorRequestResult(iResponseResult);
		}


        async void OpenFiltersCommandHandleAction(object obj)
        {
            // Does nothing until the first all-types response has arrived.
            if (m_FilterTypes != null)
            {
                var mapFilterPage = new GarbagesOnMapFilterPage(m_MainFormsPageHelper, m_FilterTypes);
                await m_ContentPage.Navigation.PushModalAsync(mapFilterPage);
            }
        }

		/// <summary>
		/// A null or empty PoiType means all types and resets the label; any other type shows the
		/// item's title and icon. In both cases the list is then requested again under the new
		/// filter.
		/// </summary>
		void ReloadPoiHandleAction(POIsItemListModel iPoiTypeSelected)
		{
			if (string.IsNullOrEmpty(iPoiTypeSelected.PoiType))
			{
				m_ActivePoiTypeFilter = CoreForms.ParamsInfo.PK_POI_TYPE_ALL;
				ResetFilterUI();
			}
			else
			{
				m_ActivePoiTypeFilter = iPoiTypeSelected.PoiType;
                ActiveFilterText = iPoiTypeSelected.Title;
                ActiveFilterIcon = iPoiTypeSelected.Icon;
                ActiveFilterIconIsVisible = true;
				OnPropertyChanged("ActiveFilterText");
				OnPropertyChanged("ActiveFilterIcon");
                OnPropertyChanged("ActiveFilterIconIsVisible");
			}
			CoreForms.InformationData _Info = new CoreForms.InformationData();
			_Info.AddParam(CoreForms.ParamsInfo.PK_POI_TYPE, m_ActivePoiTypeFilter);
			PerformGetAndFillInformation<POIsListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_POIS_LIST, _Info, true);
		}

        /// <summary>
        /// Raises a change for each property so the bound views show the all-filters state.
        /// </summary>
        void ResetFilterUI()
        {
            ActiveFilterIcon = string.Empty;
			ActiveFilterText = Strings.PoiOnMapFiltersAllFiltersActive;
            ActiveFilterIconIsVisible = false;
			OnPropertyChanged("ActiveFilterIcon");
			OnPropertyChanged("ActiveFilterText");
            OnPropertyChanged("ActiveFilterIconIsVisible");
        }
    }
}

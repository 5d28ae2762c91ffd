/*
 * View model for a map screen where the user places a single marker, either by typing a city name
 * that is geocoded through the front controller or by tapping the map. Every placement goes
 * through PutCustomMarkerOnMap, which replaces the pin collection and records the new pin in
 * m_CurrentPoi, so the send action reads the most recently placed position. InitMapRegion sets the
 * first marker: the POI given to the constructor if there is one, otherwise the user's stored
 * location.
 */
using SkiaSharp;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microcharts.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Plugin.ExternalMaps;
using Newtonsoft.Json;
using CoreForms;

namespace Norratia.Forms
{
    public class MapWithAddressSelectorViewModel : SLMapModelView
    {
        /// <summary>
        /// Starts as the POI given to the constructor, possibly null. Each placement replaces it
        /// with a fresh pin object rather than editing it in place.
        /// </summary>
        POIsItemListModel m_CurrentPoi;

        #region Properties

        public Command SendButtonCommand { get; set; }

        public Command OnSearchCommand { get; set; }

        public string SearchAreaText { get; set; }

        #endregion

        public MapWithAddressSelectorViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, SlCustomMap iMap, POIsItemListModel iPoi = null) : base(iContentPage, iMainFormsPageHelper, iMap) 
        {
            OnSearchCommand = new Command(SearchCommandHandleAction);
            SendButtonCommand = new Command(SendButtonHandleAction);
           
            PageTitle = "Seleziona la posizione";

            m_CurrentPoi = iPoi;
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            if (m_PageAlreadyAppeared)
            {
                return;
            }

            m_PageAlreadyAppeared = true;
        }

        #region HandleActions

        /// <summary>
        /// Geocodes the typed city name and moves the marker to the first result; an empty result
        /// list, or a failed lookup, leaves the marker where it is.
        /// </summary>
        async void SearchCommandHandleAction(object obj)
        {
            var info = new CoreForms.InformationData();
            info.AddParam(CoreForms.ParamsInfo.PK_CONFIG_CITY_NAME, SearchAreaText);
            var ret = await CoreForms.FrontController.Instance.Execute<GoogleCityDetailsResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, info);
            if (ret == null || ret.results.Count == 0)
            {
                return;
            }

            // Only the first result is used; any other matches are ignored.
            var lat = ret.results[0].geometry.location.lat;
            var lng = ret.results[0].geometry.location.lng;
            //Init map

            PutCustomMarkerOnMap(lat, lng, true);
        }

        #endregion

        protected override void InitMapRegion()
        {
            base.InitMapRegion();

            // With no POI passed in, the marker starts at the user's location from the front
            // controller's user info model.
            if (m_CurrentPoi == null)
            {
                //Get location
                var userInfo = CoreForms.FrontController.Instance.GetUserInfoModel();
                PutCustomMarkerOnMap(userInfo.Latitude, userInfo.Longitude, true);
            }
            else
            {
                PutCustomMarkerOnMap(m_CurrentPoi.Latitude, m_CurrentPoi.Longitude, true);
            }
        }

        private void PutCustomMarkerOnMap(double iLatitude, double iLongitude, bool iCenterPosition)
        {
            // Each placement builds a new pin with an empty title and description and the fixed
            // icon name, so no earlier pin's data carries over.
            POIsItemListModel newPin = new POIsItemListModel();
            newPin.Latitude = iLatitude;
            newPin.Longitude = iLongitude;
            newPin.Title = "";
            newPin.Description = "";
            newPin.Icon = "icon_1";

            //Center position
            if (iCenterPosition)
            {
                // Recentres on the pin at a distance of 100 m and zoom level 15. Map taps pass
                // false, so a tap moves the marker without moving the view.
                CenterMapPosition = new CenterMapPositionModel() { Latitude = newPin.Latitude, Longitude = newPin.Longitude, DistanceInMeters = 100, DistanceInZoomLevel = 15 };
                OnPropertyChanged("CenterMapPosition");
            }

            // A new one-item collection replaces the old one instead of being cleared, so at most
            // one marker is shown; the change is signalled by property name.
            CustomPins = new ObservableCollection<POIsItemListModel>();
            CustomPins.Add(newPin);
            OnPropertyChanged("CustomPins");

            //Store in the current poi
            m_CurrentPoi = newPin;
        }

        protected override void OnMapClick(object iSender, POIsItemListModel iPoi)
        {
            base.OnMapClick(iSender, iPoi);

            // The pin update is posted to the main thread because it changes bound properties and
            // the pin collection.
            Device.BeginInvokeOnMainThread(() =>
            {
                PutCustomMarkerOnMap(iPoi.Latitude, iPoi.Longitude, false);
            });
        }

        
        private void SendButtonHandleAction(object obj)
        {
            var info = new CoreForms.InformationData();
            info.AddParam(CoreForms.ParamsInfo.PK_CONFIG_LAT, m_CurrentPoi.Latitude);
            info.AddParam(CoreForms.ParamsInfo.PK_CONFIG_LONG, m_CurrentPoi.Longitude);
            // The coordinates go out with the same request type the city search uses, but with
            // latitude and longitude parameters instead of a city name.
            PerformGetAndFillInformation<GoogleCityDetailsResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, info, true);
        }

        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            var address = (iResponseResult as GoogleCityDetailsResponseResult).results[0].formatted_address;
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

    }
}

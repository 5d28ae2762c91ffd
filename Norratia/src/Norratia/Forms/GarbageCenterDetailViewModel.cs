/*
 * Shows one garbage center's details and puts it on a map. The view model is built with a center
 * id, and on its first appearance it sends that id along with the user's latitude and longitude as
 * a details request. The response is handled in PerformRequestResult, which stores the details and
 * calls UpdateMap. UpdateMap publishes a one-pin collection at once. SendWithDelay then publishes
 * the map center half a second later, so bindings see CustomPins change before CenterMapPosition.
 */
using System;
using Xamarin.Forms.Maps;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CoreForms;

namespace Norratia.Forms
{
    public class GarbageCenterDetailViewModel : SLModelView
    {
        public GarbagesCenterDetailModel GarbageCentersDetail { get; private set; }
        public CenterMapPositionModel CenterMapPosition { get; set; }
        public ObservableCollection<POIsItemListModel> CustomPins { get; set; }

        /// <summary>
        /// Set once by the constructor and sent as the garbage center id parameter of the details
        /// request.
        /// </summary>
        private string m_GarbageCenterId;

        public GarbageCenterDetailViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, string iGarbageCenterId) : base(iContentPage, iMainFormsPageHelper)
        {
            PageTitle = Strings.GarbagesCenterDetailPageTitle;

            m_GarbageCenterId = iGarbageCenterId;
        }

        override public async void OnAppearing()
        {
            // The request goes out only on the first appearance, so coming back to this page does
            // not reload it.
            if (m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;
            // The user's stored position goes into the request along with the center id.
            UserInfoModel lLocationProfile = FrontController.Instance.GetUserInfoModel();

            InformationData lInformationRequest = new InformationData();
            lInformationRequest.AddParam(ParamsInfo.PK_GARBAGE_CENTER_ID, m_GarbageCenterId);
            lInformationRequest.AddParam(ParamsInfo.PK_LATITUDE, lLocationProfile.Latitude);
            lInformationRequest.AddParam(ParamsInfo.PK_LONGITUDE, lLocationProfile.Longitude);

            PerformGetAndFillInformation<GarbagesCenterDetailResponseResult>(
                CommandType.COMMANDREQUEST.CR_GET_GARBAGECENTERS_DETAILS,
                lInformationRequest,
                true);

        }

        /// <summary>
        /// The cast assumes the result is the GarbagesCenterDetailResponseResult requested in
        /// OnAppearing; the map is built only after GarbageCentersDetail is set, because UpdateMap
        /// reads it.
        /// </summary>
        override protected void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult<T>(iResponseResult);

            GarbageCentersDetail = (iResponseResult as GarbagesCenterDetailResponseResult).data;
            OnPropertyChanged("GarbageCentersDetail");
            UpdateMap();
        }

        async private void UpdateMap()
        {

            POIsItemListModel lPoi = new POIsItemListModel();
            lPoi.Latitude  = GarbageCentersDetail.Latitude;
            lPoi.Longitude = GarbageCentersDetail.Longitude;
            lPoi.Title     = GarbageCentersDetail.Title;
            lPoi.Description     = GarbageCentersDetail.Description;

            // A new collection is created rather than the old one being cleared, so the property
            // change notice hands bindings a new instance holding the single pin.
            CustomPins = new ObservableCollection<POIsItemListModel>();
            CustomPins.Add(lPoi);

            OnPropertyChanged("CustomPins");

            await SendWithDelay();
        }

        /// <summary>
        /// Waits 500 ms before setting the center position, so it is raised after the pin
        /// collection. It reads GarbageCentersDetail again, which must still be set.
        /// </summary>
        async private Task SendWithDelay()
        {
            await Task.Delay(500);


            // Centers on the same coordinates as the pin, with a 500 m distance and a zoom level
            // of 15.
            CenterMapPosition = new CenterMapPositionModel
            {
                Latitude = GarbageCentersDetail.Latitude,
                Longitude = GarbageCentersDetail.Longitude,
                DistanceInMeters = 500,
                DistanceInZoomLevel = 15
            };

            OnPropertyChanged("CenterMapPosition");

        }
    }
}

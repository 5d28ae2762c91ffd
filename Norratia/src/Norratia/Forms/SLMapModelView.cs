/*
 * Connects a custom map's tap and click events to overridable handlers, which do nothing in this
 * class.
 */
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Maps;
using CoreForms;
using Plugin.Geolocator;

namespace Norratia.Forms
{
	public class SLMapModelView : SLModelView
	{
		protected SlCustomMap m_Map;

		public ObservableCollection<POIsItemListModel> CustomPins { get; set; }

		public CenterMapPositionModel CenterMapPosition { get; set;}

		public SLMapModelView (ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, SlCustomMap iMap) : base (iContentPage, iMainFormsPageHelper)
		{
			m_Map = iMap;

			// Subscribes once, in the constructor, to cluster taps, cluster-item taps and map
			// clicks.
			m_Map.OnMarkerTapCatch += OnClusterTapOnMap;
			m_Map.OnMarkerItemTapCatch += OnClusterItemTapOnMap;
			m_Map.OnMapClick += OnMapClick;
		}

		protected virtual void InitMapRegion()
		{
			UserInfoModel lUserInfoModel = FrontController.Instance.GetUserInfoModel ();

			// Centres the map on the stored user position with a 500-metre distance and zoom level
			// 10. It raises the change by name so the bound map picks up the new object.
			this.CenterMapPosition = new CenterMapPositionModel {
				Latitude = lUserInfoModel.Latitude,
				Longitude = lUserInfoModel.Longitude,

				DistanceInMeters = 500,
				DistanceInZoomLevel = 10
			};

			OnPropertyChanged("CenterMapPosition");
		}

		public override void OnAppearing () {
			// Unlike the list page, this runs on every appearance and recentres the map each time.
			InitMapRegion();
		}

		protected virtual void OnClusterTapOnMap (object iSender, Position iPosition) {
		}

		protected virtual void OnClusterItemTapOnMap (object iSender, POIsItemListModel iPoi) {
		}

		protected virtual void OnMapClick (object iSender, POIsItemListModel iPoi) {
			
		}
	}
}

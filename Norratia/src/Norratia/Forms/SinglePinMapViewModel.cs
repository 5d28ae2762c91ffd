/*
 * Shows one marker and offers navigation to it in the device's external maps app. The page fills
 * Position and the marker texts, and map setup then uses them for the page title, a collection
 * holding a single pin, and a map centre at 100 m and zoom level 15. The navigation command passes
 * the title and coordinates to the external maps plugin.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using System.Threading.Tasks;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;

namespace Norratia.Forms
{
    public class SinglePinMapViewModel: SLMapModelView
    {
        public Position Position { get; set; }

        public string MarkerTitle { get; set; }

        /// <summary>
        /// Becomes the Description of the pin.
        /// </summary>
        public string MarkeSubtitle { get; set; }

        public string MarkerIcon { get; set; }

        public bool StartNavigationButtonVisible { get; set; }

        public Command StartNavigationButtonCommand { get; set; }

        public SinglePinMapViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, SlCustomMap iMAp) : base(iContentPage, iMainFormsPageHelper, iMAp)
        {
			// The empty defaults keep the title and the pin texts non-null if the page never sets
			// them.
			MarkerTitle = "";
			MarkeSubtitle = "";
            MarkerIcon = "";
            StartNavigationButtonCommand = new Command(this.StartNativeMApNavigation);
            StartNavigationButtonVisible = true;
        }

        /// <summary>
        /// Initializes the map region, centered on the marker position
        /// </summary>
        protected override void InitMapRegion()
        {
			PageTitle = MarkerTitle;
            OnPropertyChanged("PageTitle");
            
            POIsItemListModel _Poi = new POIsItemListModel();
            _Poi.Latitude = Position.Latitude;
            _Poi.Longitude = Position.Longitude;
            _Poi.Title = MarkerTitle;
            _Poi.Description = MarkeSubtitle;
            _Poi.Icon = MarkerIcon;

            CenterMapPosition = new CenterMapPositionModel() { 
                Latitude = Position.Latitude,
                Longitude = Position.Longitude,
                DistanceInMeters = 100,
                DistanceInZoomLevel = 15
            };
            OnPropertyChanged("CenterMapPosition");

            CustomPins = new System.Collections.ObjectModel.ObservableCollection<POIsItemListModel>();
            CustomPins.Add(_Poi);

            // This call is not awaited, so setup returns at once and the pin notification follows
            // about 500 ms later.
            ShowPinsOnMap(); 
        }

        async Task ShowPinsOnMap()
        {
            await Task.Delay(500); //dirty code because of this bug in xamarin Maps: http://forums.xamarin.com/discussion/68548/crash-inside-map-android-if-custompins-are-set-before-map-loaded-in-forms-2-3-3

            // The collection is already assigned at this point; only the change notification is
            // delayed.
            OnPropertyChanged("CustomPins");
        }

        async void StartNativeMApNavigation()
        {
            await CrossExternalMaps.Current.NavigateTo(MarkerTitle, Position.Latitude, Position.Longitude, NavigationType.Default);
        }
    }
}

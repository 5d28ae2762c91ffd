/*
 * View model for a map page on which the user picks the position of a point of interest. The
 * constructor centres the map on the model's stored coordinates when it already has an address,
 * otherwise on the user's registered coordinates. Three commands drive the page: one resolves the
 * map's current centre to an address and, after confirmation, writes it into the model and pops
 * the page; one geocodes typed text and recentres the map; one moves to the device location after
 * a permission check. All of them share the injected map, and selection changes the caller's model
 * instance in place.
 */
namespace Norratia.Forms
{
	using CoreForms;
	using Plugin.Geolocator;
	using Plugin.Permissions;
	using Plugin.Permissions.Abstractions;
	using System;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using Xamarin.Forms.Maps;

	public class SelectPositionFromMapViewModel : SLModelView
	{
		/// <summary>
		/// Every recentring moves this map, and selection reads the centre of its visible region.
		/// </summary>
		private Map m_Map;
		private Geocoder m_Geocoder;

		/// <summary>
		/// Copied from the user info in the constructor so that address searches can be narrowed to
		/// the user's town.
		/// </summary>
		private string m_RegistrationTown;
		private bool m_IsGenericTown;
		
		/// <summary>
		/// Raised by hand through OnPropertyChanged because an auto-property sends no notification;
		/// while it is true, further selection taps do nothing.
		/// </summary>
		public bool GeocoderIsBusy
		{
			get;
			private set;
		}

		public Command SelectCenterPositionCommand{
			get;
			private set;
		}

		public Command CenterOnUserPositionCommand{
			get;
			private set;
		}

		public Command SearchAddressCommand
		{
			get;
			set;
		}

		public string SearchBarText
		{
			get;
			set;
		}

		/// <summary>
		/// The same instance passed to the constructor, so a caller that keeps a reference sees the
		/// new address and coordinates after the page pops.
		/// </summary>
		public PoiModel SelectedPoiModel
		{
			get;
			set;
		}

		public SelectPositionFromMapViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, Map iMap, PoiModel iPoiModel) : base(iContentPage, iMainFormsPageHelper)
		{
			this.m_Map = iMap;
			this.m_Geocoder = new Geocoder();

			this.SelectedPoiModel = iPoiModel;
			this.GeocoderIsBusy = false;
			this.SelectCenterPositionCommand = new Command(SelectPositionHandleAction);

			this.SearchAddressCommand = new Command(this.SearchAddressHandleAction);
			this.CenterOnUserPositionCommand = new Command(this.CenterOnUserPoitionHandleAction);

			CoreForms.UserInfoModel user = CoreForms.FrontController.Instance.GetUserInfoModel();
			this.m_IsGenericTown = user.GenericTown;
			this.m_RegistrationTown = user.TownName;

			// A model with no address has never been placed, so the map starts at the user's
			// coordinates instead; either way the 50 m radius gives a view about 100 m across.
			if (string.IsNullOrEmpty(this.SelectedPoiModel.Address)) {
				Position position = new Position(user.Latitude, user.Longitude);

				// Center map to user location position
				this.CenterMapOn(position, 50);
			} else {
				Position position = new Position(this.SelectedPoiModel.Latitude, this.SelectedPoiModel.Longitude);

				// Center map to poi location position
				this.CenterMapOn(position, 50);
			}
		}

		/// <summary>
		/// Only records the first appearance; later appearances return at once.
		/// </summary>
		public override void OnAppearing()
		{
			if (this.m_PageAlreadyAppeared)
				return;

			this.m_PageAlreadyAppeared = true;
		}

		/// <summary>
		/// Reverse-geocodes the point under the map centre, asks the user to confirm the address,
		/// then stores it and navigates back.
		/// </summary>
		private async void SelectPositionHandleAction(object obj)
		{
			try {
				if (!this.GeocoderIsBusy) {
					// Setup ui
					this.GeocoderIsBusy = true;
					this.OnPropertyChanged ("GeocoderIsBusy");
					this.m_ProgressHUD.ShowProgresHUD (Strings.Loading, true);

					// Request data to google api
					CoreForms.InformationData informationData = new CoreForms.InformationData ();
					// The visible region's centre is the point shown under the middle of the
					// screen, not a tapped location.
					informationData.AddParam (CoreForms.ParamsInfo.PK_CONFIG_LAT, this.m_Map.VisibleRegion.Center.Latitude);
					informationData.AddParam (CoreForms.ParamsInfo.PK_CONFIG_LONG, this.m_Map.VisibleRegion.Center.Longitude);
					GoogleCityDetailsResponseResult responseGoogle = await CoreForms.FrontController.Instance.Execute<GoogleCityDetailsResponseResult> (CoreForms.CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, informationData);
					this.m_ProgressHUD.DismissHUD ();

					// Only the first result is used, for both the address and the stored
					// coordinates.
					string formattedAddress = responseGoogle.results [0].formatted_address;

					if (!string.IsNullOrEmpty (formattedAddress)) {
						this.GeocoderIsBusy = false;
						this.OnPropertyChanged ("GeocoderIsBusy");

						// Newlines are replaced with spaces so the stored address is a single
						// line.
						string replacedString = formattedAddress.Replace (System.Environment.NewLine, " ");
						bool res = await this.m_ContentPage.DisplayAlert (Strings.PoiSelectionButtonText, replacedString, Strings.OkButton, Strings.Cancell);

						// Setup model and return to previos page
						if (res) {
							this.SelectedPoiModel.Address = replacedString;

							// The stored coordinates come from the lookup result, not from the map
							// centre, so they can differ slightly from where the map was pointed.
							this.SelectedPoiModel.Latitude = responseGoogle.results [0].geometry.location.lat;
							this.SelectedPoiModel.Longitude = responseGoogle.results [0].geometry.location.lng;

							await this.m_ContentPage.Navigation.PopAsync ();
						}
					}
				}
			} catch (Exception) {
				this.GeocoderIsBusy = false;
				this.OnPropertyChanged ("GeocoderIsBusy");
				this.m_ProgressHUD.DismissHUD ();
				await this.m_ContentPage.DisplayAlert (string.Empty, Strings.MapNotReadyMessage, Strings.OkButton);
			}
		}

		private void CenterMapOn(Position iPosition, double iDistanceInMeters)
		{
			var spanRadius = MapSpan.FromCenterAndRadius (iPosition, Distance.FromMeters(iDistanceInMeters));
			this.m_Map.MoveToRegion (spanRadius);
		}

		/// <summary>
		/// Forward-geocodes free text and recentres on the first match. An empty or null string
		/// returns without showing the HUD.
		/// </summary>
		private async void CenterMapOn(string iAddress)
		{
			if (!string.IsNullOrEmpty (iAddress)) {
				this.m_ProgressHUD.ShowProgresHUD (Strings.Loading, true);

				// Request data to google api
				CoreForms.InformationData informationData = new CoreForms.InformationData ();
				informationData.AddParam (CoreForms.ParamsInfo.PK_CONFIG_CITY_NAME, iAddress);
				GoogleCityDetailsResponseResult responseGoogle = await CoreForms.FrontController.Instance.Execute<GoogleCityDetailsResponseResult> (CoreForms.CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, informationData);
				this.m_ProgressHUD.DismissHUD ();

				// A null response or an empty result list shows the address-not-found message
				// instead of moving the map.
				if (responseGoogle != null && responseGoogle.results.Count > 0) {
					double lat = responseGoogle.results [0].geometry.location.lat;
					double lng = responseGoogle.results [0].geometry.location.lng;

					this.CenterMapOn (new Position (lat, lng), 50d);
				} else {
					await this.m_ContentPage.DisplayAlert ("", Strings.AddressNotFound, Strings.OkButton);
				}
			}
		}

		/// <summary>
		/// Example: with town "Springfield" and text "Main St 5", the text becomes "Main St 5,
		/// Springfield". Text that already contains the town, or a generic-town user, is sent
		/// unchanged.
		/// </summary>
		private void SearchAddressHandleAction()
		{
            // Concat with town if needed
            if (!this.m_IsGenericTown && this.SearchBarText != null && !this.SearchBarText.Contains (this.m_RegistrationTown))
				this.SearchBarText += ", " + this.m_RegistrationTown;

			this.CenterMapOn (this.SearchBarText);
		}

		/// <summary>
		/// Checks location permission and requests it if needed, then moves to the device position
		/// with a one-mile radius.
		/// </summary>
		private async void CenterOnUserPoitionHandleAction(object obj)
		{
			try {
				var status = await CrossPermissions.Current.CheckPermissionStatusAsync (Permission.Location);
				if (status != PermissionStatus.Granted) {
					// The rationale dialog is not awaited, so the permission request starts
					// straight after it is shown.
					if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync (Permission.Location)) {
						this.PermissionsDeniedHandle ();
					}
					var results = await CrossPermissions.Current.RequestPermissionsAsync (new [] { Permission.Location });
					if (results.ContainsKey (Permission.Location)) {
						status = results [Permission.Location];
					}
				} 
				if (status == PermissionStatus.Granted) {
					var position = await this.GetCurrentPosition ();
					if (position != null) {
						this.m_Map.MoveToRegion (MapSpan.FromCenterAndRadius (new Position (position.Latitude, position.Longitude), Distance.FromMiles (1)));
					}
				} else if (status != PermissionStatus.Unknown) {
					this.PermissionsDeniedHandle ();
				}
			} catch (Exception) {

			}
		}

		/// <summary>
		/// Returns the last known location if there is one; otherwise it tries a live fix with a
		/// 20-second timeout. It returns null when geolocation is unavailable or disabled, or when
		/// any call throws.
		/// </summary>
		public async Task<Plugin.Geolocator.Abstractions.Position> GetCurrentPosition()
		{
			Plugin.Geolocator.Abstractions.Position position = null;
			try {
				Plugin.Geolocator.Abstractions.IGeolocator locator = CrossGeolocator.Current;
				locator.DesiredAccuracy = 100;

				position = await locator.GetLastKnownLocationAsync ();

				if (position != null)
					return position;

				if (!locator.IsGeolocationAvailable || !locator.IsGeolocationEnabled) {
					//Not available or enabled
					return null;
				}

				var posaux = await locator.GetPositionAsync (TimeSpan.FromSeconds (20), null, true);
				position = posaux;
				locator = null;
			} catch (Exception) {

			}
			return position;
		}

		/// <summary>
		/// If the user confirms, the app's system settings page opens so that location access can
		/// be granted there.
		/// </summary>
		private async void PermissionsDeniedHandle()
		{
			// Show dialog
			bool res = await this.m_ContentPage.DisplayAlert ("", Strings.LocationPermissionsDeniedMessage, Strings.LocationPermissionsOpenSettingsText, Strings.Cancell);

			if (res)
				CrossPermissions.Current.OpenAppSettings ();
		}
	}
}

/*
 * Lets the user pick a report location on a map. When the page first appears, the map is centred
 * on the report's existing position, the user's town or a wide fallback region. The user can then
 * pan, search an address or jump to the device location. Confirming reverse-geocodes the visible
 * centre through the front controller and asks the user to accept the returned address. On
 * acceptance it writes the address into the shared reports model, broadcasts a reload message and
 * pops the page. GeocoderIsBusy and LocationSearching are raised through OnPropertyChanged so
 * bound views can show activity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CoreForms;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Position = Xamarin.Forms.Maps.Position;

namespace Norratia.Forms
{
	public class SelectReportPositionFromMapViewModel : SLModelView
	{
		/// <summary>
		/// Passed in by the caller; its Position is read to place the map and overwritten when the
		/// user confirms an address.
		/// </summary>
		ReportsModel m_ReportsModel;
		Map m_Map;
		/// <summary>
		/// Fetched once in the constructor; supplies the town coordinates, the town name and the
		/// GenericTown flag.
		/// </summary>
		UserInfoModel m_UserInfoMoldel;

		public Command SelectCenterPositionCommand {get; private set;} 
		public Command CenterOnUserPositionCommand {get; private set;}
		public Command SearchAddressCommand {get;set;}
		public string SearchBarText {get;set;}
		/// <summary>
		/// Blocks overlapping geocode requests; set before the request and cleared when an address
		/// comes back or an exception is caught.
		/// </summary>
		public bool GeocoderIsBusy {get; private set;}
		public bool LocationSearching {get;set;}

		public SelectReportPositionFromMapViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper, Map iMap, ReportsModel iReportsModel):base(iContentPage, iMainFormsPAgeHelper)
		{
			SelectCenterPositionCommand = new Command(SelectPositionHandleAction);
			SearchAddressCommand = new Command(SearchAddressHandleAction);
			CenterOnUserPositionCommand = new Command(CenterOnUserPoitionHandleAction);

			m_UserInfoMoldel = FrontController.Instance.GetUserInfoModel();

			m_ReportsModel = iReportsModel;
			m_Map = iMap;
			SearchBarText = string.Empty;
			LocationSearching = false;
		}

		public override void OnAppearing()
		{	
			// Later appearances skip recentring, so a region the user panned to is kept when
			// returning to the page.
			if (m_PageAlreadyAppeared)
				return;
			
			m_PageAlreadyAppeared = true;

			MoveRegionWhenMapIsLoaded();
		}

		void MoveRegionWhenMapIsLoaded()
		{
			// An empty description means no address has been chosen yet, so the report's
			// coordinates are ignored and the user's town is used instead.
			if (string.IsNullOrEmpty(m_ReportsModel.Position.Description))
			{
				CenterPositionOnRegisteredTown();
				return;
			}

			m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(m_ReportsModel.Position.Latitude, m_ReportsModel.Position.Longitude), Distance.FromKilometers(1.0)));
		}

		void CenterPositionOnRegisteredTown()
		{
			if (!m_UserInfoMoldel.GenericTown)
			{
				m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(m_UserInfoMoldel.Latitude, m_UserInfoMoldel.Longitude), Distance.FromKilometers(1.0)));
				return;
			}

			// Generic-town users get a fixed centre with a 500 km radius, a far wider view than
			// the 1 km spans used elsewhere.
			m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(41.883868, 12.509856), Distance.FromKilometers(500)));
		}

		async void SelectPositionHandleAction()
		{
			// Without a visible region there is no centre to geocode, so the user is told the map
			// is not ready.
			if (m_Map.VisibleRegion != null)
			{							
				double latitude, longitude;

				try
				{								
					latitude = m_Map.VisibleRegion.Center.Latitude;
					longitude = m_Map.VisibleRegion.Center.Longitude;

					// The busy check makes a second tap during an in-flight request return without
					// sending another one.
					if (GeocoderIsBusy)
						return;						

					GeocoderIsBusy = true;
					OnPropertyChanged(nameof(GeocoderIsBusy));

					m_ProgressHUD.ShowProgresHUD(Strings.Loading, true);

					InformationData info = new InformationData();
					info.AddParam(ParamsInfo.PK_CONFIG_LAT, latitude);
					info.AddParam(ParamsInfo.PK_CONFIG_LONG, longitude);

					// Reverse geocoding uses the same command as address search, driven by
					// coordinates instead of a name; only the first result is read.
					GoogleCityDetailsResponseResult googleCityDetails = await FrontController.Instance.Execute<GoogleCityDetailsResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, info);

					m_ProgressHUD.DismissHUD();

					string address = googleCityDetails.results[0].formatted_address;

					// The saved coordinates are the geocoder's location for the address, not the
					// panned centre, so the two can differ slightly.
					double centerLatitude = googleCityDetails.results[0].geometry.location.lat;
					double centerLongitude = googleCityDetails.results[0].geometry.location.lng;

					if (!string.IsNullOrEmpty(address))
					{
						GeocoderIsBusy = false;
						OnPropertyChanged(nameof(GeocoderIsBusy));

						// Newlines are flattened so the address shows on one line in the alert and
						// in the stored description.
						string addressJumpedLines = address.Replace(Environment.NewLine, " ");

						bool result = await m_ContentPage.DisplayAlert(Strings.PoiSelectionButtonText, addressJumpedLines,
							Strings.OkButton, Strings.Cancell);

						if (result)
						{						
							m_ReportsModel.Position.Description = addressJumpedLines;
							m_ReportsModel.Position.Latitude = centerLatitude;
						    m_ReportsModel.Position.Longitude = centerLongitude;

							// Sent before PopAsync so the previous page can reload with the new
							// address.
							MessagingCenter.Instance.Send<SelectReportPositionFromMapViewModel>(this, ParamsInfo.MSG_RELOAD_AFTER_ADDRESS_SELECTION);

							await m_ContentPage.Navigation.PopAsync();
						}
					}

				}
				catch (Exception e)
				{
					// Any failure while requesting or reading the response clears the flag so the
					// command can be used again.
					GeocoderIsBusy = false;
					OnPropertyChanged(nameof(GeocoderIsBusy));
				}

			}
			else
				await m_ContentPage.DisplayAlert(string.Empty, Strings.MapNotReadyMessage, Strings.OkButton);
		}

		async void SearchAddressHandleAction()
		{
			// Only texts longer than three characters are searched: "abcd" (4) goes out, "abc" (3)
			// does nothing.
			if (!string.IsNullOrEmpty(SearchBarText) && SearchBarText.Length > 3)
			{
			    // The town name is appended unless it already appears, compared
			    // case-insensitively: "Main St" becomes "Main St, T". SearchBarText itself is
			    // changed, so a repeated search is not appended twice.
			    if(!m_UserInfoMoldel.GenericTown && !SearchBarText.ToLower().Contains(m_UserInfoMoldel.TownName.ToLower()))
			        SearchBarText += ", " + m_UserInfoMoldel.TownName;

				m_ProgressHUD.ShowProgresHUD(Strings.Loading, true);

				var info = new InformationData();
				info.AddParam(ParamsInfo.PK_CONFIG_CITY_NAME, SearchBarText);

				GoogleCityDetailsResponseResult googleCityDetails = await FrontController.Instance.Execute<GoogleCityDetailsResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, info);

				m_ProgressHUD.DismissHUD();

				try
				{						
					if (googleCityDetails.results.Count > 0)
					{							
						double lat = googleCityDetails.results[0].geometry.location.lat;
						double lng = googleCityDetails.results[0].geometry.location.lng;

						// Only the map moves; the report keeps its position until the user
						// confirms through the select command.
						m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(lat, lng), Distance.FromKilometers(1.0)));
					}
					else
					{
						await m_ContentPage.DisplayAlert("", Strings.AddressNotFound, Strings.OkButton);
					}

				}
				catch (Exception e)
				{

				}
			}
		}

		/// <summary>
		/// Takes the radius in metres, unlike the kilometre spans used elsewhere.
		/// </summary>
		void CenterMapOn(Position iPosition, double iDistanceInMeters)
		{			
			MapSpan region = MapSpan.FromCenterAndRadius(iPosition, Distance.FromMeters(iDistanceInMeters));			
			m_Map.MoveToRegion(region);
		}

		async void CenterOnUserPoitionHandleAction()
		{
			try
			{				
				// Checks first, may show the rationale dialog, then requests, taking the requested
				// status when one is returned.
				PermissionStatus status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);

				if (status != PermissionStatus.Granted)
				{
					if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Location))
					{
						PermissionsDeniedHandle();
					}

					var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Location);

					// If the results lack a Location entry, status keeps its earlier non-granted
					// value.
					if (results.ContainsKey(Permission.Location))
						status = results[Permission.Location];
				}

				if(status == PermissionStatus.Granted)
				{
					LocationSearching = true;
					OnPropertyChanged(nameof(LocationSearching));

					Plugin.Geolocator.Abstractions.Position position = await GetCurrentPosition();

					// A null position means there is no cached fix and geolocation is unavailable
					// or off. The map then falls back to the town coordinates and offers the
					// device location settings.
					if (position != null)
						m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(position.Latitude, position.Longitude), Distance.FromKilometers(1.0)));
					else
					{
						m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(m_UserInfoMoldel.Latitude, m_UserInfoMoldel.Longitude), Distance.FromKilometers(1.0)));

						bool result = await m_ContentPage.DisplayAlert(Strings.LocationNotEnabledTitle, Strings.LocationNotEnabledMessage, Strings.Settings, Strings.Cancell);

						if (result)
							DependencyService.Get<ISLDeviceManager>().OpenDeviceLocationSettings();
					}
				}
				else 
				{
					if (status != PermissionStatus.Unknown)
					{
						PermissionsDeniedHandle();
					}
				}
				

				// Denied or Unknown still recentres on the user's town so the map shows a relevant
				// area.
				if (status == PermissionStatus.Denied || status == PermissionStatus.Unknown)
				{
					m_Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(m_UserInfoMoldel.Latitude, m_UserInfoMoldel.Longitude), Distance.FromKilometers(1.0)));
				}
			}
			catch (GetPositionTimeoutException e)
			{
				// GetCurrentPosition rethrows every failure as this type, so any location error
				// ends here with an offer of device settings.
				bool result = await m_ContentPage.DisplayAlert(string.Empty, Strings.GetLocationTimeoutError, Strings.Settings, Strings.Cancell);

				if (result)
					DependencyService.Get<ISLDeviceManager>().OpenDeviceLocationSettings();
			}
			catch (Exception e)
			{
			}

			// Reached after success and after both caught exceptions, so the searching indicator
			// is always cleared.
			LocationSearching = false;
			OnPropertyChanged(nameof(LocationSearching));
		}

		async Task<Plugin.Geolocator.Abstractions.Position> GetCurrentPosition()
		{
			try
			{

				var locator = CrossGeolocator.Current;
				// Accuracy is in metres.
				locator.DesiredAccuracy = 150;

				// A cached last-known fix is returned at once, even if old, to avoid waiting for a
				// fresh one.
				var position = await locator.GetLastKnownLocationAsync();

				if (position != null)
				{
					//got a cahched position, so let's use it.
					return position;
				}

				if (!locator.IsGeolocationAvailable || !locator.IsGeolocationEnabled)
				{
					//not available or enabled
					return null;
				}
				// Waits up to 30 seconds, with heading requested.
				position = await locator.GetPositionAsync(TimeSpan.FromSeconds(30), null, true);

				locator = null;

				return position;

			}
			catch (Exception e)
			{
				// Every exception, not only timeouts, becomes GetPositionTimeoutException.
				throw new GetPositionTimeoutException();
			}
		}

		/// <summary>
		/// Callers do not await this, so the permission flow goes on while the dialog is shown.
		/// </summary>
		async void PermissionsDeniedHandle()
		{
			var result = await m_ContentPage.DisplayAlert(string.Empty, Strings.LocationPermissionsDeniedMessage, Strings.LocationPermissionsOpenSettingsText, Strings.Cancell);

			if (result)
				CrossPermissions.Current.OpenAppSettings();
		}
	}

}

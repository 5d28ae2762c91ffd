/*
 * Lets the user place a point on a Google map and then continues with that point. In registration
 * mode, Next looks up the service zone and opens the categories or terms screen. Otherwise, OK
 * returns the coordinates and an address to the caller through SetResult. m_mLastPosition is the
 * shared selection and is changed by geocoded searches, map taps, marker drags and location fixes.
 * Network calls are queued on m_tTask, which is gated by map readiness. Their UI updates are
 * posted back with RunOnUiThread. Coordinates passed in by the caller override the selection
 * whenever UpdateMap runs.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Core_2;
using AndroidHUD;
using Android.Graphics;

namespace QuaroTix
{
	/// <summary>
	/// The screen is locked to portrait and uses the app theme with a transparent icon.
	/// </summary>
	[Activity (Label = "@string/app_name", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
		Theme="@style/Theme.QuanefenTheme",Icon="@drawable/trasparent")]			
	public class ChooseCityOnMapActivity : QuanefenGenericActivity, IOnMapReadyCallback, ILocationListener
	{
		MapFragment								m_mpMapFragment;
		ImageButton                             m_btnNext;
		TextView                                m_txtBtnOk;
		ImageView                               m_btnBack;
		SearchView								m_SearchView;
		GoogleMap								m_gMap;
		LocationManager							m_lmLocationMgr;
		/// <summary>
		/// Starts at (0,0). UpdateMap treats a latitude of zero or below as "no point chosen" and
		/// shows the fallback view. Several handlers set its Latitude and Longitude fields in place
		/// instead of replacing it.
		/// </summary>
		LatLng									m_mLastPosition;
        Marker                                  m_mMarkerMyPosition;
        MapMarkerInfoWindow                     m_mMapMakerInfo;
		String									m_sCurrentProvider;
		double									m_sPreLatitude;
		double									m_sPreLongitude;
		/// <summary>
		/// Set only when the caller passes PK_CONFIG_LAT. While it is set, UpdateMap resets the
		/// selection to the preset coordinates and adds a marker there on every call. The geocode
		/// and location handlers also skip placing their own marker.
		/// </summary>
		bool									m_bPreCompiledSet = false;
        bool                                    m_bIsRegistration = true;
        /// <summary>
        /// Request code used for the location permission prompt. It is matched in
        /// OnRequestPermissionsResult.
        /// </summary>
        int                                     m_MapRequestPermissionsCode = 1008;
        /// <summary>
        /// Set when the user is sent to location settings. OnResume then requests updates again,
        /// and OnLocationChanged clears the flag on the first fix.
        /// </summary>
        bool 									m_bResumeGPS;
		System.Threading.Tasks.Task						m_tTask;
		/// <summary>
		/// RunContinuationsAsynchronously keeps the queued continuations from running inline inside
		/// OnMapReady's TrySetResult call.
		/// </summary>
		System.Threading.Tasks.TaskCompletionSource<bool>	m_tcsMapReady = new System.Threading.Tasks.TaskCompletionSource<bool>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);

		/// <summary>
		/// Every background step in this screen is chained onto m_tTask with ContinueWith, so the
		/// chain starts when the map is ready (OnMapReady completes m_tcsMapReady) and keeps
		/// geocoding and zone lookups running one after another in call order.
		/// </summary>
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			if (savedInstanceState != null)
				AppActivityRestoreManager.InitApp(this,savedInstanceState);
			m_tTask = m_tcsMapReady.Task;
				
			SetContentView(Resource.Layout.ChooseCityOnMapActivity);
			// The action bar is hidden because the layout has its own back button and search
			// field.
			SupportActionBar.Hide();

			m_mpMapFragment = (MapFragment) FragmentManager.FindFragmentById(Resource.Id.map);
            m_btnNext       = FindViewById<ImageButton>(Resource.Id.NextButton);
            m_btnBack       = FindViewById<ImageView>(Resource.Id.BackButton);
            m_txtBtnOk      = FindViewById<TextView>(Resource.Id.BtnOk);
            m_SearchView    = FindViewById<SearchView>(Resource.Id.searchView);

            // Iconified = false shows the search field expanded. ClearFocus then keeps the field
            // from taking focus when the screen opens.
            m_SearchView.Iconified = false;
            m_SearchView.ClearFocus();

            m_SearchView.QueryTextSubmit += (sender, e) =>
            {
                // The query is scoped to a city: the intent's city name if present, otherwise
                // FrontController.TownName. For example, "Main St 5" with city "X" is geocoded as
                // "Main St 5,X".
                string szCityName = "";
				if (this.Intent.HasExtra(ParamsInfo.PK_CONFIG_CITY_NAME))
					szCityName = this.Intent.GetStringExtra(ParamsInfo.PK_CONFIG_CITY_NAME);
				if (string.IsNullOrEmpty(szCityName))
					szCityName = FrontController.Instance.TownName;

                if (!String.IsNullOrEmpty(e.Query))
                {
                    PerformChangeLocationFromAddress(e.Query + "," + szCityName);
                }
            };


			m_mLastPosition = new LatLng(0, 0);
			// If the caller leaves out PK_ISREGISTRATION, registration mode is assumed.
			m_bIsRegistration = Intent.GetBooleanExtra(ParamsInfo.PK_ISREGISTRATION, true);

			// Only the latitude extra is checked. If the longitude extra is missing,
			// GetDoubleExtra returns 0.0.
			if(Intent.HasExtra(ParamsInfo.PK_CONFIG_LAT))
			{
				m_sPreLatitude = Intent.GetDoubleExtra(ParamsInfo.PK_CONFIG_LAT,0.0);
				m_sPreLongitude = Intent.GetDoubleExtra(ParamsInfo.PK_CONFIG_LONG,0.0);
				m_bPreCompiledSet = true;
			}

            // Registration mode shows the Next arrow, which continues the flow. Otherwise the OK
            // text is shown, which returns a result to the caller.
            if (m_bIsRegistration)
            {
                m_txtBtnOk.Visibility = Android.Views.ViewStates.Gone;
                m_btnNext.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                m_txtBtnOk.Visibility = Android.Views.ViewStates.Visible;
                m_btnNext.Visibility = Android.Views.ViewStates.Gone;
            }

            m_btnBack.Click += (object b, EventArgs e) =>
            {
                Finish();
            };

            m_btnNext.Click += (object b, EventArgs e) =>
            {
                PerformButtonNextClick();
            };

            m_txtBtnOk.Click += (object b, EventArgs e) =>
            {
                PerformSendBackResult();
            };

            // This HUD stays up until the queued geocode step below dismisses it, which happens
            // only after the map is ready.
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black, null, null, true);
			// GetMapAsync later calls OnMapReady, which completes m_tcsMapReady and releases the
			// queued tasks.
			m_mpMapFragment.GetMapAsync(this);

            String x = "";
            if (Intent.HasExtra(ParamsInfo.PK_CONFIG_CITY_NAME))
                x = Intent.GetStringExtra(ParamsInfo.PK_CONFIG_CITY_NAME);

            if (string.IsNullOrEmpty(x))
                x = FrontController.Instance.TownName;

            // Queues the first geocode, so the map opens on the given city or the stored town.
            PerformChangeLocationFromAddress(x);
        }

        public override void OnBackPressed()
        {
            Finish();
        }

        protected override void GetAndFillInformations()
        {

        }

		/// <summary>
		/// The map's my-location layer is enabled only when the result matches this screen's
		/// request code and both location permissions in the request are granted.
		/// </summary>
		public override void OnRequestPermissionsResult (int requestCode,string[] permissions,Android.Content.PM.Permission[] grantResults)
		{
			base.OnRequestPermissionsResult (requestCode, permissions, grantResults);
			if(requestCode == m_MapRequestPermissionsCode)
			{
				if (grantResults.Length > 0 && grantResults[0] == Permission.Granted
					&& grantResults[1] == Permission.Granted)
				{
					m_gMap.MyLocationEnabled = true;
				}
			}
		}

		/// <summary>
		/// Enables the my-location layer right away if fine location is already granted. Otherwise
		/// it asks for fine and coarse location, and the answer arrives in
		/// OnRequestPermissionsResult. Any exception, such as m_gMap being unset, is swallowed.
		/// </summary>
		protected void CheckPermissionForMyLocation()
		{
            try
            {
                if ((int)CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, m_MapRequestPermissionsCode);
                }
                else
                {
                    m_gMap.MyLocationEnabled = true;
                }
            }
            catch (Exception) { }
		}		

        protected override void OnResume()
        {
            base.OnResume();

            // Resumes location updates only after the user was sent to settings from the "activate
            // location" dialog.
            if (m_bResumeGPS)
                GetGPSServicesFromNetworking();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Stops location updates while the screen is paused. m_lmLocationMgr is null until a
            // location helper has run.
            if(m_lmLocationMgr != null)
                m_lmLocationMgr.RemoveUpdates(this);
        }

        /// <summary>
        /// The address is reverse-geocoded in the background. The coordinates are returned even when
        /// no address is found, and the address extra is then left out.
        /// </summary>
        private void PerformSendBackResult()
        {
            // The request parameters take the selection at the time of the tap. The result extras
            // are read again when the UI step runs, after any earlier queued steps have finished.
            InformationData iData = new InformationData();
            iData.AddParam(ParamsInfo.PK_CONFIG_LAT, m_mLastPosition.Latitude);
            iData.AddParam(ParamsInfo.PK_CONFIG_LONG, m_mLastPosition.Longitude);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // Execute blocks, so it runs in the continuation and not on the UI thread.
                GoogleCityDetailsResponseResult gcrrr = (GoogleCityDetailsResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, iData);

                RunOnUiThread(() =>
                {

                    // This intent only carries the result data through SetResult. It is not
                    // started here.
                    Intent iIntent = new Intent(this, typeof(FragmentShowerWrapperActivity));

                    iIntent.PutExtra(ParamsInfo.PK_CONFIG_LONG, m_mLastPosition.Longitude);
                    iIntent.PutExtra(ParamsInfo.PK_CONFIG_LAT, m_mLastPosition.Latitude);

                    // Only the first geocoding result's formatted address is returned.
                    if (gcrrr.results != null && gcrrr.results.Count > 0)
                    {
                        iIntent.PutExtra(ParamsInfo.PK_USERADDRESS, gcrrr.results[0].formatted_address);
                    }

                    SetResult(Result.Ok, iIntent);
                    Finish();
                });
            });
        }

        private void PerformButtonNextClick()
        {
			AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black, null, null, true);

            m_tTask = m_tTask.ContinueWith((t) =>
                    {
                        // Built inside the continuation, so it reads m_mLastPosition after any
                        // earlier queued geocode has updated it.
                        InformationData iData = new InformationData();
                        iData.AddParam(ParamsInfo.PK_CONFIG_LAT, m_mLastPosition.Latitude);
                        iData.AddParam(ParamsInfo.PK_CONFIG_LONG, m_mLastPosition.Longitude);
                        // Only non-generic flows query the service zone. A generic flow goes
                        // straight to the terms screen with coordinates only.
                        if (Intent.GetBooleanExtra(ParamsInfo.PK_CONFIG_GENERIC, false) == false)
                        {
                            CityZonesResponseResult ozcsirr = (CityZonesResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYZONE, iData);

                            RunOnUiThread(() =>
                            {
								AndHUD.Shared.Dismiss(this);
                                // Only these three statuses get handling. Any other status just
                                // dismisses the HUD and stays on the map.
                                switch (ozcsirr.Status)
                                {
                                    case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                        {
                                            PerformConnectionLost();
                                            break;
                                        }

                                    // The zone is not served. OK leaves the user on the map, and
                                    // the other button continues as a generic flow to the terms
                                    // screen.
                                    case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_GEOLOCAL_ERROR:
                                        {
                                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                            alert.SetMessage(Resources.GetString(Resource.String.zonaneteffettuataPrivatoCommerciale));
                                            alert.SetPositiveButton(Resource.String.ok, (EventHandler<DialogClickEventArgs>)delegate 
                                                                                                { 
                                                                                                });
                                            alert.SetNegativeButton(Resource.String.userTypePrivatoUserType, (EventHandler<DialogClickEventArgs>)delegate 
                                                                                                {
                                                                                                    PerformSendPlaceSelectedInformation(ozcsirr, true);
                                                                                                });
                                            alert.Create();
                                            alert.Show();
                                            break;
                                        }

                                    case ResponseResult.RESPONDSTATUS.RS_SUCCESS: 
                                        {
                                            PerformSendPlaceSelectedInformation(ozcsirr, false);
                                            break;
                                        }
                                }
                            });
								
                        }
                        else
                        {
                            Intent liIntent = new Intent(this, typeof(TermsAndPrivacyActivity));
                            Bundle lbBundle = new Bundle();
                            lbBundle.PutDouble(ParamsInfo.PK_CONFIG_LAT, m_mLastPosition.Latitude);
                            lbBundle.PutDouble(ParamsInfo.PK_CONFIG_LONG, m_mLastPosition.Longitude);
                            lbBundle.PutBoolean(ParamsInfo.PK_CONFIG_GENERIC, true);

                            liIntent.PutExtra(ParamsInfo.PK_BUNDLETOFILL, lbBundle);
                            RunOnUiThread(() => AndHUD.Shared.Dismiss(this));
                            StartActivity(liIntent);
                        }
                    });
        }

        /// <summary>
        /// A non-generic flow opens the category list with the zone and town IDs and names. A
        /// generic flow opens the terms screen with only the coordinates. Both bundles carry the
        /// coordinates and the PK_CONFIG_GENERIC flag.
        /// </summary>
        private void PerformSendPlaceSelectedInformation(CityZonesResponseResult iCityZoneSupportedInfo, bool bGeneric)
        {
            Intent gcsalIntent = new Intent(this, typeof(CategoriesSelectListActivity));
            if (bGeneric == true)
            {
                gcsalIntent = new Intent(this, typeof(TermsAndPrivacyActivity));
            }
            Bundle gbBundle = new Bundle();
            if (bGeneric == false)
            {
                gbBundle.PutString(ParamsInfo.PK_CONFIG_ZONE_ID, iCityZoneSupportedInfo.data.ZoneID);
                gbBundle.PutString(ParamsInfo.PK_CONFIG_ZONE_NAME, iCityZoneSupportedInfo.data.ZoneName);
                gbBundle.PutString(ParamsInfo.PK_CONFIG_CITY_ID, iCityZoneSupportedInfo.data.TownID);
                gbBundle.PutString(ParamsInfo.PK_CONFIG_CITY_NAME, iCityZoneSupportedInfo.data.TownName);
            }
            gbBundle.PutDouble(ParamsInfo.PK_CONFIG_LAT, m_mLastPosition.Latitude);
            gbBundle.PutDouble(ParamsInfo.PK_CONFIG_LONG, m_mLastPosition.Longitude);
            gbBundle.PutBoolean(ParamsInfo.PK_CONFIG_GENERIC, bGeneric);

            gcsalIntent.PutExtra(ParamsInfo.PK_BUNDLETOFILL, gbBundle);
            StartActivity(gcsalIntent);
        }

        private void PerformChangeLocationFromAddress(String iAddress)
        {
			AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black, null, null, true);
			// The continuation runs the blocking geocode call off the UI thread, then marshals the
			// rest of its work back onto the UI thread, because it touches m_gMap and dialogs,
			// which need that thread.
			m_tTask = m_tTask.ContinueWith((t) =>
					{
						// Stays null when the address is empty or Execute throws. The UI step then
						// hits the catch below, unless the address equals the stored town name.
						GoogleCityDetailsResponseResult oLatLong = null;
						if (String.IsNullOrEmpty(iAddress) == false)
						{
							try
							{
								InformationData iData = new InformationData();
								iData.AddParam(ParamsInfo.PK_CONFIG_ADDRESS, iAddress);
								oLatLong = (GoogleCityDetailsResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, iData);
							}
							catch (Exception)
							{
							}
						}

						RunOnUiThread(() =>
									  {
									 	if (String.IsNullOrEmpty(iAddress) == false)
									 	{
									 		try
									 		{
												// oLatLong was fetched off the UI thread above.

												if(iAddress == FrontController.Instance.TownName)
												{
													m_mLastPosition.Latitude = FrontController.Instance.Latitude;
													m_mLastPosition.Longitude = FrontController.Instance.Longitude;
												}else			
												{
													// Only the first result is used. A null response or
													// empty results throw, and the catch below shows the
													// positioning error.
													m_mLastPosition.Latitude = oLatLong.results[0].geometry.location.lat;
													m_mLastPosition.Longitude = oLatLong.results[0].geometry.location.lng;
												}

												m_mLastPosition = new LatLng(m_mLastPosition.Latitude,m_mLastPosition.Longitude);
                                                 
                                                // The chain starts only once OnMapReady has set
                                                // m_gMap.
                                                m_gMap.Clear();
                                                // With preset coordinates, no marker is placed here,
                                                // because UpdateMap below adds one at the preset
                                                // point.
                                                if (m_bPreCompiledSet == false)
                                                {
                                                    MarkerOptions iOmp = new MarkerOptions();
                                                    iOmp.SetPosition(m_mLastPosition);
                                                    iOmp.Draggable(true);
                                                    iOmp.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.MarkerPin));
                                                    m_mMarkerMyPosition = m_gMap.AddMarker(iOmp);
                                                }
                                                m_mMarkerMyPosition.ShowInfoWindow();

												AndHUD.Shared.Dismiss(this);
										 	}catch(Exception)
										 	{
										 		AndHUD.Shared.Dismiss(this);
                                                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                                alert.SetMessage(Resources.GetString(Resource.String.malPosizionamento));
                                                alert.SetPositiveButton("OK", (EventHandler<DialogClickEventArgs>)delegate
                                                {
													Finish();
                                                });
                                                alert.Create();
                                                alert.Show();
										 	}
									 	}
										// Runs after success, after failure and for an empty
										// address, so the HUD is always dismissed and the camera
										// repositioned.
										AndHUD.Shared.Dismiss(this);
								 		UpdateMap();
									  });
						
					});
		}

		/// <summary>
		/// Reports whether the "network" location provider is enabled. It also stores the
		/// LocationManager in m_lmLocationMgr, which OnPause uses to remove updates.
		/// </summary>
		private bool IsGPSActive()
		{
			m_lmLocationMgr = GetSystemService("location") as LocationManager;

			Criteria lCriteria = new Criteria ();
			lCriteria.Accuracy = Accuracy.NoRequirement;
			lCriteria.PowerRequirement = global::Android.Locations.Power.NoRequirement;
			m_sCurrentProvider = "network";

			if (m_lmLocationMgr.IsProviderEnabled (m_sCurrentProvider) && m_sCurrentProvider!= "passive") {
				return true;
			}		

			return false;
		}

		/// <summary>
		/// Requests network location updates, at most every 2000 ms and only after 100 m of
		/// movement. If the provider is off, it offers to open location settings. Choosing OK there
		/// sets m_bResumeGPS so OnResume calls this again.
		/// </summary>
		private void GetGPSServicesFromNetworking()
		{
			AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black, null, null, true);

			m_lmLocationMgr = GetSystemService("location") as LocationManager;

			Criteria lCriteria = new Criteria ();
			lCriteria.Accuracy = Accuracy.NoRequirement;
			lCriteria.PowerRequirement = global::Android.Locations.Power.NoRequirement;
			m_sCurrentProvider = "network";							

			if (m_lmLocationMgr.IsProviderEnabled (m_sCurrentProvider) && m_sCurrentProvider != "passive") {				
				// The HUD shown above stays up until OnLocationChanged dismisses it, and only when
				// m_bResumeGPS is set.
				m_lmLocationMgr.RequestLocationUpdates (m_sCurrentProvider, 2000, 100, this);
			} else {
				
				RunOnUiThread (() => {
					AndHUD.Shared.Dismiss(this);
				
					AlertDialog.Builder alert = new AlertDialog.Builder (this);
					alert.SetMessage (Resources.GetString(Resource.String.mexAttivaGPS));
					alert.SetPositiveButton ("OK", 
					                      (EventHandler<DialogClickEventArgs>)delegate {	
							m_bResumeGPS = true;
							Intent intent = new Intent ("android.settings.LOCATION_SOURCE_SETTINGS");
							StartActivity (intent);	
						});
						// Cancel closes the dialog and leaves the screen as it is.
						alert.SetNegativeButton (Resource.String.Annulla, (EventHandler<DialogClickEventArgs>)delegate {
							return;
						});
						
						alert.Create ();
						alert.Show ();	
				});
			}
		}

        /// <summary>
        /// Handles the map's my-location button. If network location is enabled, the marker moves
        /// to the map's own fix. Otherwise the user is prompted to enable location.
        /// </summary>
        public void OnMyLocationButtonClick(object sender, GoogleMap.MyLocationButtonClickEventArgs args)
		{			
			if (this.IsGPSActive ()) {
				this.PutMarkerOnMyPosition ();			
			} else {
				this.GetGPSServicesFromNetworking ();
			}													
		}

		private void PutMarkerOnMyPosition()
		{
			// Does nothing while the map has no location fix yet.
			if (m_gMap.MyLocation == null)
				return;
			m_mLastPosition.Latitude = m_gMap.MyLocation.Latitude;
			m_mLastPosition.Longitude = m_gMap.MyLocation.Longitude;

			// Clearing the map removes the old marker before the new one is added, so only one pin
			// is shown.
			m_gMap.Clear ();

			MarkerOptions lOmp = new MarkerOptions ();
			lOmp.SetPosition (m_mLastPosition);
			lOmp.Draggable (true);
            lOmp.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.MarkerPin));

            m_mMarkerMyPosition = m_gMap.AddMarker (lOmp);
            m_mMarkerMyPosition.ShowInfoWindow();
            UpdateMap ();
		}
		
		/// <summary>
		/// Stores the map and completes m_tcsMapReady, which lets every queued step run. It then
		/// wires the drag, my-location and tap handlers.
		/// </summary>
		public void OnMapReady (GoogleMap googleMap)
		{
			m_gMap = googleMap;	
			// TrySetResult, unlike SetResult, does not throw if OnMapReady is called a second
			// time.
			m_tcsMapReady.TrySetResult(true);
			googleMap.MarkerDragEnd += this.OnMarkerDragEnd;
			m_gMap.UiSettings.MyLocationButtonEnabled = true;			

			m_gMap.MyLocationButtonClick += OnMyLocationButtonClick;

			// A tap clears the map and drops a new draggable pin at the tapped point. The camera
			// does not move.
			m_gMap.MapClick += (object sender, GoogleMap.MapClickEventArgs e) => 
								{									
									m_gMap.Clear();

									m_mLastPosition.Latitude = e.Point.Latitude;
									m_mLastPosition.Longitude = e.Point.Longitude;

									MarkerOptions lOmp = new MarkerOptions ();
									lOmp.SetPosition (m_mLastPosition);
									lOmp.Draggable (true);
                                    lOmp.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.MarkerPin));

                                    m_mMarkerMyPosition = m_gMap.AddMarker (lOmp);
                                    m_mMarkerMyPosition.ShowInfoWindow();
                };

			this.UpdateMap();
		}

        /// <summary>
        /// After a drag, the selection becomes the marker's final position, replacing the LatLng
        /// object.
        /// </summary>
        private void OnMarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {
            System.Console.WriteLine(e.Marker.Position.ToString());
            m_mLastPosition = e.Marker.Position;
        }		 

		/// <summary>
		/// When m_bResumeGPS is set, the first fix is consumed: the flag is cleared, updates stop
		/// and the HUD is dismissed. The pin then moves to the fix unless coordinates were preset.
		/// Without the flag, a fix re-geocodes the intent's city name, if any.
		/// </summary>
		public void OnLocationChanged (Location iLocation)
		{
			if (m_bResumeGPS) {
				m_bResumeGPS = false;
				m_lmLocationMgr.RemoveUpdates(this);
				RunOnUiThread (() => AndHUD.Shared.Dismiss(this));
				if (m_bPreCompiledSet == false)
				{
					if(FrontController.Instance.GenericTown)
					{
						m_mLastPosition = new LatLng (iLocation.Latitude, iLocation.Longitude);									
					}else
					{
						double dLatitude = iLocation.Latitude;
						double dLongitude = iLocation.Longitude;

						m_mLastPosition = new LatLng(dLatitude,dLongitude);
					}

					// The old pin is removed before the new one is added, so only one pin is
					// shown.
					if (m_mMarkerMyPosition != null)
						m_mMarkerMyPosition.Remove(); 
					
					MarkerOptions lOmp2 = new MarkerOptions ();
					lOmp2.SetPosition (m_mLastPosition);
					lOmp2.Draggable (true);
                    lOmp2.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.MarkerPin));

                    m_mMarkerMyPosition = m_gMap.AddMarker (lOmp2);
                    m_mMarkerMyPosition.ShowInfoWindow();

					UpdateMap ();
				}
			}
			else
			{
				if ( this.Intent.HasExtra(ParamsInfo.PK_CONFIG_CITY_NAME) )
				{
					String iAddressGoing = this.Intent.GetStringExtra(ParamsInfo.PK_CONFIG_CITY_NAME);
					PerformChangeLocationFromAddress(iAddressGoing);
				}
			}
		}

		/// <summary>
		/// Does nothing until the map is set. Each call reapplies preset coordinates, picks the
		/// camera target, installs a new info window adapter, checks the location permission and
		/// then moves the camera without animation.
		/// </summary>
		private void UpdateMap()
		{
			if (m_gMap != null)
			{
			  	var builder = CameraPosition.InvokeBuilder ();
				
				if(m_bPreCompiledSet==true)
				{					
					m_mLastPosition = new LatLng(m_sPreLatitude,m_sPreLongitude);
					MarkerOptions lOmp2 = new MarkerOptions();
					lOmp2.SetPosition(m_mLastPosition);
					lOmp2.Draggable(true);
                    lOmp2.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.MarkerPin));
                    m_mMarkerMyPosition = m_gMap.AddMarker(lOmp2);
				}

				// A selection of (45.0, 9.0) gives zoom 16 on that point. The initial (0,0), or
				// any latitude of zero or below, gives the fixed fallback target at zoom 6.
				if(m_mLastPosition.Latitude > 0)
				{
            		builder.Target (m_mLastPosition);
           			builder.Zoom (16f);
				}else
				{
            	    builder.Target (new LatLng (41.90278244018555, 12.496365547180176));
                	builder.Zoom (6f);
				}
				
            	var cameraUpdate = CameraUpdateFactory.NewCameraPosition (builder.Build ());
				
				m_mMapMakerInfo = new MapMarkerInfoWindow(this);
				m_gMap.SetInfoWindowAdapter(m_mMapMakerInfo);

				CheckPermissionForMyLocation();
				m_gMap.MoveCamera(cameraUpdate);
			}
		}

		public void OnProviderEnabled(string iProvider)
		{			
		}

		public void OnProviderDisabled(string iProvider)
		{			
		}

		public void OnStatusChanged(string iProvider,Availability iStatus,Bundle iExtras)
		{			
		}		
	}

    /// <summary>
    /// Inflates one template view when it is created and returns that same view for every marker.
    /// Because GetInfoWindow never returns null, the Maps SDK uses it as the whole window and does
    /// not call GetInfoContents.
    /// </summary>
    public class MapMarkerInfoWindow : global::Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        Android.Views.View ivwInfoWindow;
        public MapMarkerInfoWindow(Activity iActivity)
        {
            // Inflated with no parent, because the map draws the view itself.
            ivwInfoWindow = iActivity.LayoutInflater.Inflate(Resource.Layout.InfoWindow_Template, null);
        }

        public void SetContentInfo()
        {
            
        }

        #region GoogleMap.IInfoWindowAdapter implementation
        public Android.Views.View GetInfoContents(Android.Gms.Maps.Model.Marker iMarker)
        {
            return ivwInfoWindow;
        }

        public Android.Views.View GetInfoWindow(Android.Gms.Maps.Model.Marker iMaker)
        {
            return ivwInfoWindow;
        }
        #endregion
    }
}

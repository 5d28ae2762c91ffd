/*
 * Runs the first-time city configuration screen. OnCreate sets up the forms-side controller, picks
 * the phone or tablet layout and wires the buttons. The back button appears only when a
 * configuration already exists and no reconfiguration is forced. Selecting a city opens the forms
 * city list for a result, and OnActivityResult passes the chosen name and generic flag to the map
 * activity. The skip link asks for confirmation before opening the terms screen with the generic
 * flag set. AppMustBeReconfigured is read once per creation and then cleared.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Core_2;
using FrontController = Core_2.FrontController;
using ParamsInfo = Core_2.ParamsInfo;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class ConfigurationLandingPageActivity : SLAppCompatActivity
	{
		/// <summary>
		/// Read once in OnCreate to hide the back button even when a configuration exists, then
		/// reset to false at the end of OnCreate, so it affects only the next creation of this
		/// activity.
		/// </summary>
		public static bool AppMustBeReconfigured = false;


		Button m_btnSelectCity;
		ImageButton m_btnBack;
		TextView m_txtSkipConfig;


		//---------------------------------------------
		// LIFE CYCLE
		//---------------------------------------------
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			string deviceID = FrontController.Instance.DeviceHardwareID;
			// The auth key is derived from the hardware ID and the static REST password, so the
			// same device always produces the same key.
			string authKey = NetworkingUtils.CreateAuthKey(FrontController.Instance.DeviceHardwareID, NetworkRequestStaticConfig.REST_AUTH_PASS);
			string language = FrontController.Instance.Language;
			// Gives the forms-side controller the same device ID, key and language as the core
			// controller; this runs on every creation, including after a restore.
			CoreForms.FrontController.Instance.Init(deviceID, authKey, language);

			if (savedInstanceState != null)
			{
				// A non-null bundle means the system recreated the activity, so app-wide state is
				// rebuilt from it before any view is used.
				AppActivityRestoreManager.InitApp(this, savedInstanceState);
			}

			m_ActiveSearchView = false;
			if (!Quanefen_ScreenUtility.IsTablet(this))
			{
				SetContentView(Resource.Layout.configuration_landing_page_layout);
			}
			else
			{
				SetContentView(Resource.Layout.configuration_landing_page_layout_tablet);
			}


			SetHeader(string.Empty, false, false);


			// Retrieve the widgets
			m_btnSelectCity = FindViewById<Button>(Resource.Id.btnConfigurationSelectLocation);
			m_txtSkipConfig = FindViewById<TextView>(Resource.Id.txtViewConfigurationSkip);
			m_btnBack = FindViewById<ImageButton>(Resource.Id.btnBackMain);

			// Init different views
			m_txtSkipConfig.Visibility = ViewStates.Invisible;

			// Without an existing configuration, or when reconfiguration is forced, the back
			// button stays invisible and unwired, so the user cannot leave this screen through it.
			if (FrontController.Instance.IsUserConfigurationAlreadySet() && (!AppMustBeReconfigured))
			{
				m_btnBack.Visibility = ViewStates.Visible;
				m_btnBack.Click += (b, e) => {
					Finish();
				};
			}
			else
			{
				m_btnBack.Visibility = ViewStates.Invisible;
			}

			// Set events
			m_btnSelectCity.Click += (b, e) => {
				PerformSelectCity();
			};


			m_txtSkipConfig.Click += (b, e) => {
				ShowGenericTownAlertDialog();
			};

			// Cleared after use so that a later opening with an existing configuration shows the
			// back button again.
			AppMustBeReconfigured = false;
		}

		void ShowGenericTownAlertDialog()
		{
			var alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
			alert.SetTitle(string.Empty);
			alert.SetMessage(Resource.String.ConfigMustSelectCityMsg);
			alert.SetPositiveButton(Resource.String.ConfigPositiveButtonCaption, (sender, e) =>
			{
				// Confirming opens the terms screen with the generic flag set to true; the
				// negative button just closes the dialog.
				PerformSkipConfiguration();
			});

			alert.SetNegativeButton(Resource.String.ClosedialogButtoneText, (sender, e) =>
			{
				
			});

			RunOnUiThread(() =>
			{
				alert.Show();
			});
		}

		void PerformSkipConfiguration()
		{
			Intent intent = new Intent(this, typeof(TermsAndPrivacyActivity));
			intent.PutExtra(ParamsInfo.PK_CONFIG_GENERIC, true);
			StartActivity(intent);
		}

		void PerformSelectCity()
		{
			Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
			Bundle args = new Bundle();
			args.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CONFIG_CITY_SELECTION);
			intent.PutExtra(ParamsInfo.PK_FORMS_ARGS, args);
			// The result comes back through OnActivityResult, matched by
			// ConfigCityListRequestCode.
			this.StartActivityForResult(intent, ConfigCityListRequestCode);
		}

		void OpenChooseCityOnMapActivity(string iSelectedCityName, bool isTownGeneric)
		{
			Intent intent = new Intent(this, typeof(ChooseCityOnMapActivity));
			intent.PutExtra(ParamsInfo.PK_CONFIG_CITY_NAME, iSelectedCityName);
			intent.PutExtra(ParamsInfo.PK_CONFIG_GENERIC, isTownGeneric);
			StartActivity(intent);
		}

		protected override void OnSearchDone(string iTextSearch)
		{

		}

		protected override void PerformRequestResult(ResponseResult iResponseResult)
		{
		}

		protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
		{
		}



		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// Other request codes are ignored; a null intent, such as when the list is closed
			// without a choice, opens nothing.
			if (requestCode == ConfigCityListRequestCode)
			{
				if (data != null)
				{
					bool GenericTown = data.GetBooleanExtra(ParamsInfo.PK_CONFIG_GENERIC, false);
					// A missing extra yields a null name, which is passed on to the map activity
					// unchanged.
					string CityName = data.GetStringExtra(ParamsInfo.PK_CONFIG_CITY_NAME);
					OpenChooseCityOnMapActivity(CityName, GenericTown);
				}
			}
		}
		/// <summary>
		/// Value 210 links the request made in PerformSelectCity to the check in OnActivityResult.
		/// </summary>
		private int ConfigCityListRequestCode = 210;

	}
}

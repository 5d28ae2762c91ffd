/*
 * Runs the settings screen. It shows the current language, a summary of the configured town, zone
 * and category, and the app version. Its rows open the landing page, a language picker, the terms
 * screen and the forms push-notification page. Background requests are chained on m_DownloadTask,
 * so they run one after another off the UI thread. Each result is handed back through
 * RunOnUiThread. A language change is sent to the server and, on success, switches the resource
 * bundle and starts MainActivity. For non-generic towns, a coordinate lookup appends a formatted
 * address to the summary.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Content;
using Core_2;
using FrontController = Core_2.FrontController;
using ParamsInfo = Core_2.ParamsInfo;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class SettingActivity : SLAppCompatActivity
	{
		/// <summary>
		/// Display names in the order Italian, English, German, French, Spanish, Nepali; the dialog
		/// uses these indexes with UtilsLanguage.GetLanguagePosition and GetLanguageID.
		/// </summary>
		string[] m_Languages;
		/// <summary>
		/// Tail of the chain of background steps; each new step is attached with ContinueWith and
		/// becomes the new tail, so steps run in the order they were queued.
		/// </summary>
		Task m_DownloadTask;
		TextView m_LangSelectedTextView;
		TextView actualDataTextView;

		//---------------------------------------------
		// LIFE CYCLE
		//---------------------------------------------
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			if (savedInstanceState != null)
			{
				AppActivityRestoreManager.InitApp(this, savedInstanceState);
			}
			SetContentView(Resource.Layout.settings_layout);
			SetHeader(Resources.GetString(Resource.String.TitoloImpostazioni), true, true);

			// Seeds the chain with an empty task, so the first ContinueWith has something to
			// follow.
			m_DownloadTask = Task.Factory.StartNew(() => { });

			LinearLayout m_ResetData = (LinearLayout)this.FindViewById(Resource.Id.btn_Reset);
			LinearLayout m_Language = (LinearLayout)this.FindViewById(Resource.Id.btn_Language);
			LinearLayout m_Tems = (LinearLayout)this.FindViewById(Resource.Id.btn_TermsPrivacy);
			TextView m_NotificationTextView = (TextView)this.FindViewById(Resource.Id.txt_Notifiche);
			TextView txtVersion = (TextView)this.FindViewById(Resource.Id.lblVersion);
			actualDataTextView = (TextView)this.FindViewById(Resource.Id.txt_ActeualData);
			m_LangSelectedTextView = (TextView)this.FindViewById(Resource.Id.txt_LanguageSelected);

			m_Languages = new string[] { 
				GetString(Resource.String.IntalianLanguage), 
				GetString(Resource.String.EnglishLanguage), 
				GetString(Resource.String.GermanLanguage), 
				GetString(Resource.String.FrenchLanguage), 
				GetString(Resource.String.SpanishLanguage), 
				GetString(Resource.String.NepalLaguage) 
			};

			// Maps the stored language code to its display name; any unrecognized code shows
			// English.
			if (FrontController.Instance.Language == "it_IT")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.IntalianLanguage);
			}
			else if (FrontController.Instance.Language == "en_UK")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.EnglishLanguage);
			}
			else if (FrontController.Instance.Language == "de_DE")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.GermanLanguage);
			}
			else if (FrontController.Instance.Language == "fr_FR")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.FrenchLanguage);
			}
			else if (FrontController.Instance.Language == "es_ES")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.SpanishLanguage);
			}
			else if (FrontController.Instance.Language == "ne_NP")
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.NepalLaguage);
			}
			else
			{
				m_LangSelectedTextView.Text = GetString(Resource.String.EnglishLanguage);
			}

			// Builds the summary, for example "Town - Zone - Category" when a zone ID is set and
			// the town is not generic, "Town - Category" with no zone, and just "Town" for a
			// generic town.
			string actualData = FrontController.Instance.TownName;
			if (!String.IsNullOrWhiteSpace(FrontController.Instance.ZoneID) && (!FrontController.Instance.GenericTown))
			{
				actualData = actualData + " - " + FrontController.Instance.ZoneName;
			}

			if (!FrontController.Instance.GenericTown)
			{
				actualData = actualData + " - " + FrontController.Instance.CategoryName;
			}


			actualDataTextView.Text = actualData;

			// Shows "v" followed by the package version name and then "cv ( code )" with the
			// version code; package info is fetched twice, once for each value.
			txtVersion.Text = "v" + PackageManager.GetPackageInfo(PackageName, 0).VersionName + " cv ( " + PackageManager.GetPackageInfo(PackageName, 0).VersionCode.ToString() + " )";

			m_ResetData.Click += (b, e) =>
			{
				ResetConfig();
			};

			m_Language.Click += (b, e) =>
			{
				ShowLanguageDialog();
			};

			m_Tems.Click += (b, e) =>
			{
				OpenTermsAndConditions();
			};

			m_NotificationTextView.Click += (b, e) =>
			{
				OpenChangePushNotificationConfig();
			};

			GetAddressAsync();
		}


		void ResetConfig()
		{
			// Opens the landing page without setting AppMustBeReconfigured, so its back button
			// depends only on whether a configuration already exists.
			Intent intent = new Intent(this, typeof(ConfigurationLandingPageActivity));
			StartActivity(intent);
		}


		void ShowLanguageDialog()
		{
			int savedLanguage = UtilsLanguage.GetLanguagePosition(FrontController.Instance.Language);
			// Captured by the choice handler and updated on each tap; it is only acted on when the
			// positive button is pressed.
			int wichLanguage = savedLanguage;
			Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
			alert.SetTitle(Resource.String.SelectLanguageDialogTitle);
			alert.SetSingleChoiceItems(m_Languages, wichLanguage, (object s, DialogClickEventArgs e) => { wichLanguage = e.Which; });
			alert.SetNegativeButton(Resource.String.ClosedialogButtoneText, (s, e) =>
			{

			});
			alert.SetPositiveButton(Resource.String.LanguageChoosed, (s, e) =>
			{
				// Picking the language that is already active sends no request and leaves the
				// screen as it is.
				if (wichLanguage != savedLanguage)
				{
					string reqLanguage = UtilsLanguage.GetLanguageID(wichLanguage);
					PerformChangeLanguage(reqLanguage);
				}
			});
			alert.Show();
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

		void PerformChangeLanguage(string iLanguageID)
		{
			// The progress HUD is shown before queueing and hidden in the UI callback, whatever
			// the outcome.
			ProgressHUD.Show(this, true);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				InformationData tParameter = new InformationData();
				tParameter.AddParam(ParamsInfo.PK_NEW_LANG, iLanguageID);
				// Execute blocks inside the chained background step, so a slow request delays
				// every step queued after it.
				ResponseResult rr = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SETLANGUAGE, tParameter);

				RunOnUiThread(() =>
				{
					ProgressHUD.Hide(this);
					switch (rr.Status)
					{
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							// On success the resource bundle is switched first, then MainActivity
							// is started so that screens are built in the new language.
							I18nHelper.ChangeLanguageBundle(iLanguageID, this);
							Intent intent = new Intent(this, typeof(MainActivity));
							this.StartActivity(intent);
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							// Connection failures open the connection-error screen; every other
							// status shows the generic server error dialog.
							ConnectionErrorActivity.Show(this);
							break;
						default:
							ErrorDialog.ShowServerErrorDialog(this);
							break;
					}
				});
			});
		}


		void RestartApp()
		{
			Intent intent = new Intent(this, typeof(MainActivity));
			int id = 1000;
			PendingIntent pi = PendingIntent.GetActivity(this, id, intent, PendingIntentFlags.UpdateCurrent);
			AlarmManager am = (AlarmManager)GetSystemService(Context.AlarmService);
			am.Set(AlarmType.Rtc, (Java.Lang.JavaSystem.CurrentTimeMillis() + 100), pi);
			Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
		}


		void PerformOnOffNotification(string iNotificationType, bool iState)
		{
			ProgressHUD.Show(this, true);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				InformationData tParameter = new InformationData();
				tParameter.AddParam(ParamsInfo.PK_SETTINGS_NOT_TYPE, iNotificationType);
				tParameter.AddParam(ParamsInfo.PK_SETTINGS_ENABLED, iState);
				ResponseResult rr = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTONOFF, tParameter);

				RunOnUiThread(() =>
				{
					ProgressHUD.Hide(this);
					switch (rr.Status)
					{
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							int message = Resource.String.Registration_Succeeded;
							if (iState)
							{
								message = Resource.String.Registration_Succeeded;
							}
							else
							{
								message = Resource.String.Deleted_Registration_Succeeded;
							}

							ProgressHUD.ShowToast(this, GetString(message));
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							ConnectionErrorActivity.Show(this);
							break;
						default:
							ErrorDialog.ShowServerErrorDialog(this);
							break;
					}
				});
			});
		}

		void OpenChangePushNotificationConfig()
		{
			Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
			Bundle args = new Bundle();
			args.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_PUSH_NOT_SETTINGS);
			intent.PutExtra(ParamsInfo.PK_FORMS_ARGS, args);
			StartActivity(intent);
		}

		void OpenTermsAndConditions()
		{
			Intent intent = new Intent(this, typeof(TermsAndConditionsActivity));
			StartActivity(intent);
		}

		void GetAddressAsync()
		{
			// Generic towns skip the lookup and queue nothing, so the summary keeps only the town
			// name.
			if (FrontController.Instance.GenericTown)
			{
				return;
			}

			m_DownloadTask = m_DownloadTask.ContinueWith((Task t) => {

				double latitute = FrontController.Instance.Latitude;
				double longitude = FrontController.Instance.Longitude;

				InformationData parameter = new InformationData();
				parameter.AddParam(ParamsInfo.PK_CONFIG_LAT, latitute);
				parameter.AddParam(ParamsInfo.PK_CONFIG_LONG, longitude);
				// The cast requires Execute to return a GoogleCityDetailsResponseResult for this
				// command; the lookup uses the stored latitude and longitude.
				var googleResponse = (GoogleCityDetailsResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_GET_GOOGLE_CITY_DETAILS, parameter);

				RunOnUiThread(() =>
				{
					string gotAddress = string.Empty;
					// With no results, or a failed lookup, the summary is left unchanged.
					if (googleResponse.results != null && googleResponse.results.Count > 0)
					{
						// Only the first result's formatted address is used; any other results are
						// ignored.
						gotAddress = googleResponse.results[0].formatted_address;
						// Appended on a new line under the town summary, after the text built in
						// OnCreate.
						actualDataTextView.Text = actualDataTextView.Text + "\n" + gotAddress;
					}

				});
			});
		}

	}
}

/*
 * Final setup step: the user ticks two privacy boxes and confirms a dialog before the
 * configuration is sent with GetAndFillInformations. The configuration holds the language plus
 * city, zone, category and coordinates from the forwarded bundle. PerformRequestResult then opens
 * HomeMainActivity and passes on whether the configuration is generic; PerformErrorRequestResult
 * does nothing. When a user configuration already exists, the screen hides its content, ticks both
 * boxes itself and sends at once. The header shows the city → zone → category path unless the
 * configuration is generic.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Google.Android.Material.Card;
using Core_2;
using AndroidX.AppCompat.App;

namespace QuaroTix
{  
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TermsAndPrivacyActivity : SLAppCompatActivity
    {      
        private Button m_btnSendConfiguration;
        private CheckBox m_checkPrivacy1;
        private CheckBox m_checkPrivacy2;
        private TextView m_txtHeader;
        private LinearLayout m_rrMain;
        private TextView m_txtInfoPrivacy;
        private TextView m_txtTermsAndCond;
        private TextView m_ConfigurationCompleteText;
        /// <summary>
        /// True when the caller passed PK_CONFIG_GENERIC directly or inside the forwarded bundle.
        /// It decides whether the header shows the chosen path and is passed on to
        /// HomeMainActivity.
        /// </summary>
        private bool m_bGenericConfiguration;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
                AppActivityRestoreManager.InitApp(this, savedInstanceState);

            // Phones and tablets use separate layouts, and both must contain every view looked up
            // below.
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView(Resource.Layout.terms_and_privacy_layout);
            }
            else
            {
                SetContentView(Resource.Layout.terms_and_privacy_layout_tablet);
            }

            SetHeader(Resources.GetString(Resource.String.titlepage_terms_and_privacy), true, true, ActionBarNavigationMode.Standard);

            m_btnSendConfiguration = FindViewById<Button>(Resource.Id.btnSendConfiguration);
            m_checkPrivacy1 = FindViewById<CheckBox>(Resource.Id.checkPrivacy1);
            m_checkPrivacy2 = FindViewById<CheckBox>(Resource.Id.checkPrivacy2);
            m_txtHeader = FindViewById<TextView>(Resource.Id.txtHeader);
            m_rrMain = FindViewById<LinearLayout>(Resource.Id.rrMain);
            m_ConfigurationCompleteText = FindViewById<TextView>(Resource.Id.configurationCompleteText);

            m_txtInfoPrivacy = FindViewById<TextView>(Resource.Id.txtGDPR);
            m_txtTermsAndCond = FindViewById<TextView>(Resource.Id.txtTermsAndCond);

            // Sets up the core with the device id and current language, then applies that language
            // to this activity.
            Core.FrontController.Instance.Init(DeviceInfo.DeviceHWID, FrontController.Instance.Language);
            I18nHelper.ChangeLanguageBundle(FrontController.Instance.Language, this);

            // Tapping the privacy text opens the conditions page inside a wrapper activity.
            m_txtInfoPrivacy.Click += delegate
            {
                Intent nextPage = new Intent(this, typeof(FragmentShowerWrapperActivity));
                nextPage.PutExtra(ParamsInfo.PK_ACTIVITY_TO_OPEN, ParamsInfo.PK_BUTTONTYPE_CONDITIONS);
                StartActivity(nextPage);
            };


            // If user config already set, show only the loading view
            // The landing page sends the flag by itself, the map screen inside the bundle to fill.
            m_bGenericConfiguration = Intent.GetBooleanExtra(ParamsInfo.PK_CONFIG_GENERIC, false)
                || (Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL)?.GetBoolean(ParamsInfo.PK_CONFIG_GENERIC, false) ?? false);
            // Auto-send path: the boxes are ticked in code so PerformSendConfiguration's check
            // passes without user input. The request starts before the header and button setup
            // below.
            if (FrontController.Instance.IsUserConfigurationAlreadySet())
            {
                SupportActionBar.Hide();
                m_rrMain.Visibility = ViewStates.Invisible;
                m_checkPrivacy1.Checked = true;
                m_checkPrivacy2.Checked = true;
                m_ConfigurationCompleteText.Visibility = ViewStates.Visible;
                PerformSendConfiguration();
            }
            else
            {
                m_ConfigurationCompleteText.Visibility = ViewStates.Gone;
            }

         
            // Non-generic callers must supply the bundle with city, zone and category names. A
            // missing name concatenates as empty, leaving a blank part in the path.
            if (!m_bGenericConfiguration)
            {
                Bundle userChoice = this.Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL);
                string cityName = userChoice.GetString(ParamsInfo.PK_CONFIG_CITY_NAME);
                string zoneName = userChoice.GetString(ParamsInfo.PK_CONFIG_ZONE_NAME);
                string categoryName = userChoice.GetString(ParamsInfo.PK_CONFIG_CATEGORY_NAME);
                m_txtHeader.Text = cityName + " → " + zoneName + " → " + categoryName;
            }
            else
            {
                m_txtHeader.Text = "";
            }


            m_btnSendConfiguration.Click += delegate
            {
                ShowSignupAlertDialog();
            };
        }

        /// <summary>
        /// Asks for confirmation first: only the positive button sends, and the negative one just
        /// closes the dialog. Showing it is posted to the UI thread.
        /// </summary>
        private void ShowSignupAlertDialog()
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle(Resource.String.alertDialogTitle_GenericConfiguration);
            alert.SetMessage(Resource.String.alertDialogMessage_GenericConfiguration);
            alert.SetPositiveButton(Resource.String.alertDialogPButton_GenericConfiguration, delegate
            {
                PerformSendConfiguration();
            });
            alert.SetNegativeButton(Resource.String.alertDialogNButton_GenericConfiguration, delegate
            {
            });
            this.RunOnUiThread(new Action(() =>
            {
                alert.Show();
            }));
        }

        private void PerformSendConfiguration()
        {
            // Both boxes must be ticked; otherwise a timed error message is shown and nothing is
            // sent.
            if (m_checkPrivacy1.Checked && m_checkPrivacy2.Checked)
            {
                InformationData lInfoData = new InformationData();
                double lLatitude;
                double lLongitude;
                string lCityName;
                string lZoneName;
                string lCityId;
                string lZoneId;
                string lCategoryId;
                string lCategoryName;
                string lLanguageTemp = FrontController.Instance.Language;
                bool lGeneric = false;

                // Falls back to the device language when the controller has none.
                if (String.IsNullOrEmpty(lLanguageTemp))
                    lLanguageTemp = I18nHelper.DeviceLanguage;

                lInfoData.AddParam(ParamsInfo.PK_LANG, lLanguageTemp);


                Bundle userChoice = this.Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL);
                // Without a forwarded bundle the request carries only the language and generic set
                // to true. With one, a missing generic flag defaults to true here, unlike the
                // false default in OnCreate, and missing coordinates are sent as 0.0.
                if (userChoice != null)
                {
                    lLatitude = userChoice.GetDouble(ParamsInfo.PK_CONFIG_LAT, 0.0);
                    lLongitude = userChoice.GetDouble(ParamsInfo.PK_CONFIG_LONG, 0.0);
                    lCityName = userChoice.GetString(ParamsInfo.PK_CONFIG_CITY_NAME);
                    lZoneName = userChoice.GetString(ParamsInfo.PK_CONFIG_ZONE_NAME);
                    lCityId = userChoice.GetString(ParamsInfo.PK_CONFIG_CITY_ID);
                    lZoneId = userChoice.GetString(ParamsInfo.PK_CONFIG_ZONE_ID);
                    lCategoryId = userChoice.GetString(ParamsInfo.PK_CONFIG_CATEGORY_ID);
                    lCategoryName = userChoice.GetString(ParamsInfo.PK_CONFIG_CATEGORY_NAME);
                    lGeneric = userChoice.GetBoolean(ParamsInfo.PK_CONFIG_GENERIC, true);

                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_LAT, lLatitude);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_LONG, lLongitude);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_CITY_NAME, lCityName);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_ZONE_NAME, lZoneName);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_CITY_ID, lCityId);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_ZONE_ID, lZoneId);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_CATEGORY_ID, lCategoryId);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_CATEGORY_NAME, lCategoryName);
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_GENERIC, lGeneric);
                }
                else
                {
                    lInfoData.AddParam(ParamsInfo.PK_CONFIG_GENERIC, true);
                }
                GetAndFillInformations(CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, lInfoData);
            }
            else
            {
                ShowErrorDialogTimable(this.Resources.GetString(Resource.String.terms_and_privacy_accept_terms_sentence));
            }
        }

        /// <summary>
        /// Opens the home screen on the UI thread and passes the generic flag on; the response
        /// itself is not read. This activity is not finished, so it stays in the back stack.
        /// </summary>
        protected override void PerformRequestResult(ResponseResult iResponseResult)
        {
            this.RunOnUiThread(new Action(() =>
            {
                Intent nextPage = new Intent(this, typeof(HomeMainActivity));
                nextPage.PutExtra(ParamsInfo.PK_CONFIG_GENERIC, m_bGenericConfiguration);
                this.StartActivity(nextPage);                
            }));
        }

        /// <summary>
        /// Error results are ignored: no message and no navigation, so the user stays on this
        /// screen.
        /// </summary>
        protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
        {
        }      

        protected override void OnSearchDone(string iTextSearch)
        {
        }

    }
}

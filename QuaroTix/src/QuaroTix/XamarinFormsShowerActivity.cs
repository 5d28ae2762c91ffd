/*
 * Hosts a Xamarin.Forms page inside an Android activity. The launching intent carries a bundle
 * under PK_FORMS_ARGS that names the page to open and holds its arguments. OnCreate prepares the
 * Forms, popup and progress HUD plugins, copies the page ID and that page's arguments into a
 * CoreForms.InformationData, and loads a Norratia.Forms.App built from it. ClosePage is called
 * back through IMainFormsPageHelper; it reads the same bundle again and, for the city selection
 * page, returns the chosen city to the caller before finishing.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Xamarin.Forms;
using Rg.Plugins.Popup;
using Norratia.Forms;

namespace QuaroTix
{
    /// <summary>
    /// SingleTop reuses an instance that is already on top, and the listed configuration changes do
    /// not recreate the activity.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = false, LaunchMode = LaunchMode.SingleTop, Theme = "@style/MyXamarinFormsTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class XamarinFormsShowerActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity, IMainFormsPageHelper
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // App state is restored only when the activity is recreated from saved state, and this
            // happens before base.OnCreate.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }
            
            // Both resources must be set before base.OnCreate, which reads them to build the tab
            // bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            Bundle lParams;
            // The intent must carry this bundle; if it is missing, lParams is null and the first
            // GetString below throws.
            lParams = Intent.GetBundleExtra(Core_2.ParamsInfo.PK_FORMS_ARGS);

            Popup.Init(this, savedInstanceState);

            ProgressHUDForms.Init(this);

            // Forms.Init runs once per process; later instances of this activity skip it.
            if (!Xamarin.Forms.Forms.IsInitialized)
            {
                Xamarin.Forms.Forms.Init(this, savedInstanceState);
            }

            CoreForms.InformationData lInfoData;
            lInfoData = new CoreForms.InformationData();

            // Each branch compares the page ID with one constant and copies that ID, plus that
            // page's extra values, into lInfoData; an ID that matches no branch leaves lInfoData
            // empty.
            if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_SURVEY)
            {
                string lSurveyID;
                lSurveyID = lParams.GetString(CoreForms.ParamsInfo.PK_SURVEY_ID);

                lInfoData.AddParam(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_SURVEY);
                lInfoData.AddParam(CoreForms.ParamsInfo.PK_SURVEY_ID, lSurveyID);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL)
            {
                string lSegnalationID;
                lSegnalationID = lParams.GetString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID);

                bool lOpenDialog;
                // GetBoolean returns false when the key is absent.
                lOpenDialog = lParams.GetBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG);

                lInfoData.AddParam(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                lInfoData.AddParam(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, lSegnalationID);

                // The flag is added only when true, so a false flag is represented by the key
                // being absent.
                if (lOpenDialog)
                {
                    lInfoData.AddParam(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, lOpenDialog);
                }
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATIONS)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATIONS);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_GARBAGE_CENTERS_NEAR)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGE_CENTERS_NEAR);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_DOCUMENTS)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_DOCUMENTS);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST)
            {
                int[] lIdsGarbageTypes;
                // Null if the key is missing, and that null is passed on unchanged.
                lIdsGarbageTypes = lParams.GetIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST);

                lInfoData.AddParam (CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, lIdsGarbageTypes);
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_GARBAGESMAP)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGESMAP);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_GARBAGESCALENDAR)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGESCALENDAR);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_BOOKINGGARBAGE)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BOOKINGGARBAGE);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_BARCODE)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BARCODE);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_REPORT)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_REPORT);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_SWEEPING_SERVICE)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_SWEEPING_SERVICE);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_CAR_PARKING)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CAR_PARKING);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_AMBIENT_IMPACT)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_AMBIENT_IMPACT);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER)
            {
                // The three strings are read separately and passed on under the same keys; any
                // missing one is passed on as null.
                string lHtmlContent;
                lHtmlContent = lParams.GetString (CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID);

                string lPageTitle;
                lPageTitle = lParams.GetString (CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE);

                string lWebviewType;
                lWebviewType = lParams.GetString (CoreForms.ParamsInfo.PK_WEBVIEWTYPE);


                lInfoData.AddParam (CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, lHtmlContent);
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, lPageTitle);
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_WEBVIEWTYPE, lWebviewType);
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_CONFIG_CITY_SELECTION)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CONFIG_CITY_SELECTION);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_TUTORIAL)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_TUTORIAL);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_BARCODE_PRODUCTDETAILS)
            {
                string lProductID;
                // Passed on as read; a missing product ID becomes null.
                lProductID = lParams.GetString (CoreForms.ParamsInfo.PK_BARCODE_PRODUCT_ID);

                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BARCODE_PRODUCTDETAILS);
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_BARCODE_PRODUCT_ID, lProductID);
            }
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_DICTIONARY_SYMBOLS)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_DICTIONARY_SYMBOLS);
            } 
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_CALL_SERVICE)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CALL_SERVICE);
            } 
            else if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_PUSH_NOT_SETTINGS)
            {
                lInfoData.AddParam (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_PUSH_NOT_SETTINGS);
            } 

            Norratia.Forms.App lApp;
            lApp = new Norratia.Forms.App(this, lInfoData);

            // The Forms app is built last, after every plugin has been initialised and lInfoData
            // is complete.
            LoadApplication(lApp);
        }

        /// <summary>
        /// Reads the original bundle again rather than keeping state, so the page ID that opened
        /// this activity decides how it closes.
        /// </summary>
        public void ClosePage(CoreForms.InformationData iArgs)
        {
            Bundle lParams;
            lParams = Intent.GetBundleExtra(Core_2.ParamsInfo.PK_FORMS_ARGS);

            if (lParams.GetString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN) == CoreForms.ParamsInfo.PK_PAGEID_CONFIG_CITY_SELECTION)
            {
                // A null iArgs closes the city selection without setting a result, so the caller
                // gets the default canceled result.
                if (iArgs != null)
                {
                    Intent lIntent;
                    lIntent = new Intent (this, typeof(ConfigurationLandingPageActivity));
                    // The city name is stored through ToString, and the generic flag must be
                    // stored as a bool or the cast throws.
                    lIntent.PutExtra (Core_2.ParamsInfo.PK_CONFIG_CITY_NAME, iArgs.GetParam (Core_2.ParamsInfo.PK_CONFIG_CITY_NAME).ToString ());
                    lIntent.PutExtra (Core_2.ParamsInfo.PK_CONFIG_GENERIC, (bool)iArgs.GetParam (Core_2.ParamsInfo.PK_CONFIG_GENERIC));

                    this.SetResult (Result.Ok, lIntent);
                }
            }

            // Every path finishes the activity, with or without a result.
            Finish();
        }
    }
}

/*
 * Chooses the first Xamarin.Forms page to show from a page id held in an InformationData argument
 * bag, and passes a shared helper to every page it builds. The second constructor compares that id
 * against ParamsInfo constants in one else-if chain. It reads any extra keys the chosen page needs
 * from the same bag and assigns MainPage, in most branches wrapped in a NavigationPage so the page
 * gets a navigation stack and bar. An id that matches no branch leaves MainPage unassigned. The
 * lifecycle overrides do nothing.
 */
using CoreForms;
using Rg.Plugins.Popup.Pages;
using Norratia.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class App : Application
    {
        /// <summary>
        /// Only loads the XAML and sets no MainPage, so whoever uses this constructor must assign
        /// one before the app can show anything.
        /// </summary>
        public App()
        {
            InitializeComponent();
        }

        public App(IMainFormsPageHelper iMainFormsPageHelper, InformationData iFormsArgs)
        {
            InitializeComponent();
            // The string cast throws if the stored value is another type. String == compares
            // contents, so the id must match a constant exactly, including case. A null id falls
            // through every branch.
            string openpagestring = (string)iFormsArgs.GetParam(ParamsInfo.PK_PAGE_TO_OPEN);
            if(openpagestring == ParamsInfo.PK_PAGEID_SURVEY)
                MainPage = new NavigationPage(new SurveyLandingPage(iMainFormsPageHelper, iFormsArgs));
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_MYSEGNALATIONS)
                MainPage = new NavigationPage(new MySegnalationsListPage(iMainFormsPageHelper, iFormsArgs));
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL)
            {
                // Read once before branching because both detail-page variants need the
                // communication id.
                string cid = (string)iFormsArgs.GetParam(ParamsInfo.PK_COMMUNICATION_ID);
                //dai push: la pagina deve aprirsi in un certo modo
                if (iFormsArgs.HasParam(ParamsInfo.PK_FEEDBACK_OPENDIALOG))
                {

                    // Unboxing to bool cannot accept null, so this key is read only after HasParam
                    // confirms it is present. When it is absent, the else branch passes false.
                    bool feedbackopen = (bool)iFormsArgs.GetParam(ParamsInfo.PK_FEEDBACK_OPENDIALOG);
                    MainPage = new NavigationPage(new MySegnalationDetailsPage(iMainFormsPageHelper, cid, feedbackopen, true));
                }
                else
                {
                    MainPage = new NavigationPage(new MySegnalationDetailsPage(iMainFormsPageHelper, cid, false, true));
                }
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_GARBAGE_CENTERS_NEAR)
            {
                // Unlike the list and detail pages above, this page takes only the helper and no
                // values from the argument bag.
                MainPage = new NavigationPage(new GarbageCentersListContentPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST)
            {
                // A null or empty array opens the full list. More than one id opens the list filtered
                // to those ids. A single id skips the list and opens that type's detail page.
                int[] garbagetypeslist = (int[])iFormsArgs.GetParam(ParamsInfo.PK_GARBAGETYPES_ID_LIST);
                if(garbagetypeslist == null || garbagetypeslist.Length == 0)
                {
                    MainPage = new NavigationPage(new GarbageTypesListContentPage(iMainFormsPageHelper, null, true));
                }
                else
                {
                    if (garbagetypeslist.Length > 1)
                    {
                        //lista di tipi di rifiuti
                        MainPage = new NavigationPage(new GarbageTypesListContentPage(iMainFormsPageHelper, garbagetypeslist, true));
                    }
                    else
                    {
                        //un solo tipo 
                        MainPage = new NavigationPage(new GarbageTypeDetailsContentPage(iMainFormsPageHelper, garbagetypeslist[0], true));
                    }

                }
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_GARBAGESMAP)
            {
                MainPage = new NavigationPage(new GarbagesOnMapContentPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_REPORT)
            {
                // Every report started this way is given the DISSERVICE type. No report type is
                // read from the arguments.
                MainPage = new NavigationPage(new NewReportDescriptionAndTypePage(iMainFormsPageHelper, NEW_REPORT_TYPE.DISSERVICE));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_DOCUMENTS)
            {
                MainPage = new NavigationPage(new DocumentsListPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_GARBAGESCALENDAR)
            {
                MainPage = new NavigationPage(new CalendarPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_BOOKINGGARBAGE)
            {
                MainPage = new NavigationPage(new BookingGarbageTypeListPage(iMainFormsPageHelper));
            }
            else
            if (openpagestring == ParamsInfo.PK_PAGEID_SWEEPING_SERVICE)
            {
            MainPage = new NavigationPage(new SweepingServicePage(iMainFormsPageHelper));
            }
            else
            if (openpagestring == ParamsInfo.PK_PAGEID_CAR_PARKING)
            {
                MainPage = new NavigationPage(new CarsParkingListPage(iMainFormsPageHelper));
            }
            else
            if (openpagestring == ParamsInfo.PK_PAGEID_WEBVIEWSHOWER)
            {
                // All three values are cast to string, so each stored value must be a string or
                // null, or the cast throws here before any page is built.
                string htmlcontentid = (string)iFormsArgs.GetParam(ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID);
                string WebviewTitle = (string)iFormsArgs.GetParam(ParamsInfo.PK_WEBVIEW_PAGE_TITLE);
                string webviewtype = (string)iFormsArgs.GetParam(ParamsInfo.PK_WEBVIEWTYPE);
                //uso l'errorBehaviour x includere la possibilita' di chiudere il processo... 
                MainPage = new NavigationPage(new WebViewPage(iMainFormsPageHelper, htmlcontentid, WebviewTitle, webviewtype, true, ErrorBehaviourCode.CLOSE_FORMS));
            }
            else
            if (openpagestring == ParamsInfo.PK_PAGEID_BARCODE)
            {
                MainPage = new NavigationPage(new BarCodeScanningPage(iMainFormsPageHelper));
            }
            else
            if( openpagestring == ParamsInfo.PK_PAGEID_CONFIG_CITY_SELECTION)
            {
                MainPage = new NavigationPage(new ConfigCityListPage(iMainFormsPageHelper));
            }
            else
            if( openpagestring == ParamsInfo.PK_PAGEID_TUTORIAL)
            {
                // This is the only branch that assigns the page directly, without a NavigationPage
                // wrapper, so the tutorial has no navigation bar or stack of its own.
                MainPage = new TutorialCarouselNativePage(iMainFormsPageHelper);
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_BARCODE_PRODUCTDETAILS)
            {
                // The product id must be stored as a string, because the cast is not a conversion
                // and throws on an int.
                string productId = (string)iFormsArgs.GetParam(ParamsInfo.PK_BARCODE_PRODUCT_ID);
                MainPage = new NavigationPage(new BarcodeProductDetailsPage(iMainFormsPageHelper, productId));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_DICTIONARY_SYMBOLS)
            {
                MainPage = new NavigationPage(new DictonarySymbolsListPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_CALL_SERVICE)
            {
                MainPage = new NavigationPage(new CallServiceSelectionPage(iMainFormsPageHelper));
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_AMBIENT_IMPACT)
            {
                // The branches below cast MainPage and its RootPage back to their concrete types.
                // Those casts hold only because the NavigationPage and the MRTabbedPage were both
                // created on this line.
                MainPage = new NavigationPage(new MRTabbedPage(iMainFormsPageHelper));

                // Called on the NavigationPage itself, before the tabbed root's bar colors are set
                // through the two casts below.
                NavigationPage.SetHasNavigationBar(MainPage, true);
                ((MRTabbedPage)((NavigationPage)MainPage).RootPage).BarBackgroundColor = Color.FromHex("#27A178");
                ((MRTabbedPage)((NavigationPage)MainPage).RootPage).BarTextColor = Color.White;
            }
            else
            if(openpagestring == ParamsInfo.PK_PAGEID_PUSH_NOT_SETTINGS)
            {
                MainPage = new NavigationPage(new SettingsPushNotificationsPage(iMainFormsPageHelper));
            }
        }

        /// <summary>
        /// Xamarin.Forms calls this once when the app starts. It is empty, so all startup work
        /// happens in the constructor.
        /// </summary>
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        /// <summary>
        /// Called when the app moves to the background. No state is saved here.
        /// </summary>
        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        /// <summary>
        /// Called when the app returns to the foreground. Nothing is restored or refreshed.
        /// </summary>
        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}

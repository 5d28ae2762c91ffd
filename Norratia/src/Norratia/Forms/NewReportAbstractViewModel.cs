/*
 * Shared base for the new-report wizard steps. It holds the report being built, its type and form
 * configuration, the header texts, and the back and submit commands that each step fills in, plus
 * the step indicator. A subclass sets these in its own constructor, after this one has run InitUI
 * and set the default type. It then calls one SetPageNIndicator method to mark its position among
 * three or four steps.
 */
using Microcharts.Forms;
using Xamarin.Forms;
using Plugin.Settings;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Norratia.Forms
{
    public class NewReportAbstractViewModel : SLModelView
    {
        #region "Properties"

        public ReportsModel ReportsModel {get; protected set;}

        public NEW_REPORT_TYPE ReportType { get; protected set; }

        public FormTypeModel FormConfigData { get; protected set; }

        public Command BackButtonCommand { get; set; }

        public Command SubmitButtonCommand { get; set; }

        public string HeaderTitle { get; protected set; }

        public string HeaderSubtitle { get; protected set; }

        public bool HeaderSubtitleIsVisible { get; protected set; }

        /// <summary>
        /// Each indicator holds a glyph from the icon font: the SetPage methods give the current
        /// step the E905 glyph and every earlier step the E902 glyph.
        /// </summary>
        public string Page1Indicator { get; private set; }

        public string Page2Indicator { get; private set; }

        public string Page3Indicator { get; private set; }

        public string Page4Indicator { get; private set; }

        public bool Page1IndicatorIsVisible { get; private set; }

        public bool Page2IndicatorIsVisible { get; private set; }

        public bool Page3IndicatorIsVisible { get; private set; }

        public bool Page4IndicatorIsVisible { get; private set; }

        /// <summary>
        /// ThreePageIndicator and FourPageIndicator are always set as opposites, both in InitUI and
        /// in every SetPage method.
        /// </summary>
        public bool ThreePageIndicator { get; private set; }

        public bool FourPageIndicator { get; private set; }

        /// <summary>
        /// Only SetPage1Indicator sets this, and nothing here resets it to false.
        /// </summary>
        public bool IsFirstPage { get; private set; }
        #endregion

        public NewReportAbstractViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper) : base(iContentPage, iMainFormsPAgeHelper)
        {
            InitUI();

            //Initial data
            ReportType = NEW_REPORT_TYPE.DISSERVICE;
        }
       

        public override void OnAppearing()
        {
            if (m_PageAlreadyAppeared)
            {
                return;
            }

            m_PageAlreadyAppeared = true;
        }

        private void InitUI()
        {
            PageTitle = Strings.ReportsPageTitle;

            // All markers start hidden, and four steps are assumed until a subclass picks its
            // page.
            Page1IndicatorIsVisible = false;
            Page2IndicatorIsVisible = false;
            Page3IndicatorIsVisible = false;
            Page4IndicatorIsVisible = false;

            FourPageIndicator = true;
            ThreePageIndicator = false;
        }


        /// <summary>
        /// iThreePages false, the default, selects the four-step layout and true selects three. The
        /// markers for later pages are left unchanged.
        /// </summary>
        protected void SetPage1Indicator(bool iThreePages = false)
        {
            Page1IndicatorIsVisible = true;
            Page1Indicator = "\uE905";

            ThreePageIndicator = iThreePages;
            FourPageIndicator = !iThreePages;

            IsFirstPage = true;
        }

        protected void SetPage2Indicator(bool iThreePages = false)
        {
            Page1IndicatorIsVisible = true;
            Page1Indicator = "\uE902";

            Page2IndicatorIsVisible = true;
            Page2Indicator = "\uE905";

            ThreePageIndicator = iThreePages;
            FourPageIndicator = !iThreePages;
        }

        /// <summary>
        /// For page 3, pages 1 and 2 show the earlier-step glyph and page 3 shows the current one;
        /// page 4's visibility is not touched.
        /// </summary>
        protected void SetPage3Indicator(bool iThreePages = false)
        {
            Page1IndicatorIsVisible = true;
            Page1Indicator = "\uE902";
            Page2IndicatorIsVisible = true;
            Page2Indicator = "\uE902";
            Page3IndicatorIsVisible = true;
            Page3Indicator = "\uE905";

            ThreePageIndicator = iThreePages;
            FourPageIndicator = !iThreePages;
        }

        protected void SetPage4Indicator(bool iThreePages = false)
        {
            Page1IndicatorIsVisible = true;
            Page1Indicator = "\uE902";
            Page2IndicatorIsVisible = true;
            Page2Indicator = "\uE902";
            Page3IndicatorIsVisible = true;
            Page3Indicator = "\uE902";
            Page4IndicatorIsVisible = true;
            Page4Indicator = "\uE905";

            ThreePageIndicator = iThreePages;
            FourPageIndicator = !iThreePages;
        }

    }
}

/*
 * Hosts a report step screen whose view model receives the page, helper, report model, form
 * configuration and report type, and owns both back button and appearance handling.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace Norratia.Forms
{
    public partial class NewReportBundlesAndBagsPage : ContentPage
    {
        #region PRIVATE ATTRIBUTES
        private NewReportBundlesAndBagsViewModel m_ViewModel;
        #endregion

        #region CONSTRUCTOR

        public NewReportBundlesAndBagsPage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel, FormTypeModel FormConfigData,
                                           NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();

            m_ViewModel = new NewReportBundlesAndBagsViewModel(this, iFormsHelper, iReportsModel, FormConfigData, iReportType);
            BindingContext = m_ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }
        #endregion

        #region PROTECTED METHODS

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        { 
            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // and the view model alone decides the outcome.
            m_ViewModel.BackButtonHandleAction(null);
            return true; 
        }
        #endregion
    }
}

/*
 * Hosts a report step screen without a navigation bar, bound to a view model built from the page,
 * report model, helper, form configuration and report type, and refreshed on each appearance.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace Norratia.Forms
{
    public partial class NewReportImagesAndDescriptionsPage : ContentPage
    {
        #region PRIVATE ATTRIBUTES
        private NewReportImagesViewModel m_ViewModel;
        #endregion

        #region CONSTRUCTOR

        public NewReportImagesAndDescriptionsPage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel,
                                                  FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();

            // The report model comes before the helper here, unlike the order in the bundles and
            // bags page constructor.
            m_ViewModel = new NewReportImagesViewModel(this, iReportsModel, iFormsHelper, iFormConfigData, iReportType);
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
        #endregion
    }
}

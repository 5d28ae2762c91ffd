/*
 * Address step of a new report: the view model gets the report model, the form configuration and
 * the report type. The navigation bar is hidden, and each appearance is forwarded to the view
 * model.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class NewReportAddressPage : ContentPage
    {
        private NewReportAddressViewModel m_ViewModel;

        public NewReportAddressPage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();
            m_ViewModel = new NewReportAddressViewModel(this, iReportsModel, iFormsHelper, iFormConfigData, iReportType);
            BindingContext = m_ViewModel;
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // Back runs the view model's own back command, and returning true stops the platform
            // from also popping the page.
            m_ViewModel.BackButtonCommand.Execute(null);
            return true;
        }
    }
}

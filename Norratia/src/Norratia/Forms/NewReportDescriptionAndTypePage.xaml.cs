/*
 * Description and type step of a new report: the view model gets the report type, the navigation
 * bar is hidden, and each appearance is forwarded to the view model.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class NewReportDescriptionAndTypePage : ContentPage
    {
        private NewReportDescriptionAndTypeViewModel m_ViewModel;

        public NewReportDescriptionAndTypePage(IMainFormsPageHelper iFormsHelper, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();
            m_ViewModel = new NewReportDescriptionAndTypeViewModel(this, iFormsHelper, iReportType);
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
            // Returning true leaves back handling to BackButtonCommand alone, so the page is not
            // popped twice.
            m_ViewModel.BackButtonCommand.Execute(null);
            return true;
        }
    }
}

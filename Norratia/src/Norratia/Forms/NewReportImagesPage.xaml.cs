/*
 * Page for a new report's images. Its behaviour lives in a view model that is built from the
 * constructor arguments and set as the binding context, and the page hides its navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class NewReportImagesPage : ContentPage
    {
        NewReportImagesViewModel m_ViewModel;

        public NewReportImagesPage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();

            m_ViewModel = new NewReportImagesViewModel(this, iReportsModel, iFormsHelper, iFormConfigData, iReportType);
            BindingContext = m_ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Forwards each appearance to the view model after the base handling has run.
            m_ViewModel.OnAppearing();
        }
    }
}

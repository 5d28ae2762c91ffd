/*
 * Hosts a single image report step with the same view model type and the same setup as the images
 * and descriptions page; each page instance creates its own view model, so no state is shared
 * between them through this code.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace Norratia.Forms
{
    public partial class NewReportSingleImagePage : ContentPage
    {
        #region PRIVATE ATTRIBUTES
        private NewReportImagesViewModel m_ViewModel;
        #endregion

        #region CONSTRUCTOR

        public NewReportSingleImagePage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel,
                                                  FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();

            m_ViewModel = new NewReportImagesViewModel(this, iReportsModel, iFormsHelper, iFormConfigData, iReportType);
            BindingContext = m_ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }
        #endregion

        #region PROTECTED METHODS

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Called on every appearance.
            m_ViewModel.OnAppearing();
        }
        #endregion
    }
}

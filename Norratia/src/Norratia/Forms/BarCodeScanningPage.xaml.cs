using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    // Content Page responsible for holding barcode scanner view - defined as a child of ContentPage to allow navigation in the MainNavigation context.
    public partial class BarCodeScanningPage : ContentPage
    {
        BarcodeScanningViewModel m_ViewModel;   // Barcode Scanning Viewmodel - Responsible for presentation of UI and business logic behind barcode scanning interaction with the top level MainNavigation
        IMainFormsPageHelper m_MainFormsHelper; // Reference to the main forms navigation helper

        public BarCodeScanningPage(IMainFormsPageHelper iMainFormsPageHelper)
        {
            InitializeComponent();

            
            // Hide default navigation features
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);

            m_MainFormsHelper = iMainFormsPageHelper;

            // Initialise viewmodel and assign UI context (this)
            m_ViewModel = new BarcodeScanningViewModel(this, iMainFormsPageHelper);
            
            // Assign viewmodel to init view binding context
            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Forwarded after the base call every time the page appears, not only the first time.
            m_ViewModel.OnAppearing();
        }
    }
}

using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class BarcodeProductDetailsPage : ContentPage
    {
        private BarcodeProductDetailsViewModel m_ViewModel;

        /// <summary>
        /// Opened from outside the scanner: the product is loaded by id and back closes the page.
        /// </summary>
        public BarcodeProductDetailsPage(IMainFormsPageHelper iMainFormsPageHelper, string iProductId)
        {
            InitializeComponent();
            m_ViewModel = new BarcodeProductDetailsViewModel(this, iMainFormsPageHelper, iProductId);
            BindingContext = m_ViewModel;
        }

        /// <summary>
        /// Opened from the scanner with the product found: back pops to it.
        /// </summary>
        public BarcodeProductDetailsPage(IMainFormsPageHelper iMainFormsPageHelper, GarbageProductDetailsModel iGarbageProductDetailsModel)
        {
            InitializeComponent();
            m_ViewModel = new BarcodeProductDetailsViewModel(this, iMainFormsPageHelper, iGarbageProductDetailsModel);
            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            m_ViewModel.BackButtonCommand.Execute(null);
            return true;
        }
    }
}

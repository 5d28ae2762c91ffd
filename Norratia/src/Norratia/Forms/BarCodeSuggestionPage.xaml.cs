/*
 * Builds a page with no navigation bar or back button, whose bindings all go to one view model
 * made from the given helper and barcode string; the page keeps that view model and tells it each
 * time the page appears.
 */
using Rg.Plugins.Popup.Extensions;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using ZXing;

namespace Norratia.Forms
{

    public partial class BarCodeSuggestionPage : ContentPage
    {

        private BarcodeSuggestionFormViewModel m_ViewModel;
        private IMainFormsPageHelper m_MainFormsHelper;

        public BarCodeSuggestionPage(IMainFormsPageHelper iMainFormsPageHelper, string iBarCode)
        {
            InitializeComponent();
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
            m_MainFormsHelper = iMainFormsPageHelper;
            // The view model also receives this page, so it can work with the page it serves.
            m_ViewModel = new BarcodeSuggestionFormViewModel(this, m_MainFormsHelper, iBarCode);
            this.BindingContext = m_ViewModel;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }
}

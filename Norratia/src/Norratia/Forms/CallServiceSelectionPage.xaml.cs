/*
 * Hosts a screen without a navigation bar whose bindings and appearance handling live in a view
 * model built from the page and the shared forms helper.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace Norratia.Forms
{
    public partial class CallServiceSelectionPage : ContentPage
    {
        #region PRIVATE ATTRIBUTES
        private CallServiceSelectionViewModel m_ViewModel;
        #endregion

        #region CONSTRUCTOR

        public CallServiceSelectionPage(IMainFormsPageHelper iFormsHelper)
        {
            InitializeComponent();

            m_ViewModel = new CallServiceSelectionViewModel(this, iFormsHelper);
            BindingContext = m_ViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
        }
        #endregion

        #region PROTECTED METHODS

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs after the base call, on every showing of the page.
            m_ViewModel.OnAppearing();
        }

        #endregion
    }
}

/*
 * Hosts a username recovery screen bound to a view model built from the page and the forms helper,
 * forwarding each appearance to it.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace Norratia.Forms
{
    public partial class WintarifUsernameRecoveryPage : ContentPage
    {
        #region PRIVATE ATTRIBUTES
        private WintarifUsernameRecoveryViewModel m_ViewModel;
        #endregion

        #region CONSTRUCTOR

        public WintarifUsernameRecoveryPage(IMainFormsPageHelper iMainFormsPageHelper)
        {
            InitializeComponent();

            m_ViewModel = new WintarifUsernameRecoveryViewModel(this, iMainFormsPageHelper);
            // Unlike the report pages, the navigation bar is left at its default visibility.
            BindingContext = m_ViewModel;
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

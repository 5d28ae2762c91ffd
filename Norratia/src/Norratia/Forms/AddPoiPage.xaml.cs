/*
 * Hosts a Xamarin.Forms page whose view model is built either from a PoiType or from an existing
 * PoiModel, is set as the page's binding context, and is told each time the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.ExternalMaps;

namespace Norratia.Forms
{
    public partial class AddPoiPage : ContentPage
    {
        private AddPoiViewModel m_ViewModel;

        public AddPoiPage(IMainFormsPageHelper iMainFormsPageHelper,
                   PoiType iPoiType)
        {
            // Loads the XAML first so its bindings exist before the binding context is assigned.
            InitializeComponent();

            m_ViewModel =
                new AddPoiViewModel(this,
                    iMainFormsPageHelper,
                    iPoiType);

            base.BindingContext = m_ViewModel;
        }

        public AddPoiPage(IMainFormsPageHelper iMainFormsPageHelper,
                          PoiModel             iPoiModel)
        {
            InitializeComponent();

            m_ViewModel =
                new AddPoiViewModel(this,
                    iMainFormsPageHelper,
                    iPoiModel);

            base.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs after the base handler on every appearance, not just the first.
            m_ViewModel.OnAppearing();
        }

    }
}

/*
 * Hosts the points-of-interest map page: once the XAML is built, it creates the view model around
 * the page's SLMap control, binds the page to it, and forwards each appearance to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class GarbagesOnMapContentPage : ContentPage
    {
        GarbagesOnMapViewModel m_ViewModel;

		public GarbagesOnMapContentPage(IMainFormsPageHelper iMainFormsPageHelper)
        {
            InitializeComponent();

			m_ViewModel = new GarbagesOnMapViewModel(this, iMainFormsPageHelper, SLMap);

            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
    }
}

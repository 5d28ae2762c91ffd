/*
 * Code-behind for the address-selection map page. It builds the view model around the page's SLMap
 * control, binds to it, and passes each appearance on to the view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class MapWithAddressSelectorPage : ContentPage
    {
        MapWithAddressSelectorViewModel m_ViewModel;

        public MapWithAddressSelectorPage(IMainFormsPageHelper iFormsHelper, POIsItemListModel iPoi = null)
        {
            InitializeComponent();

            m_ViewModel = new MapWithAddressSelectorViewModel(this, iFormsHelper, SLMap, iPoi);

            //Set Binding Context
            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
    }
}

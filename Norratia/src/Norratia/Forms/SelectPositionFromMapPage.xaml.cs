/*
 * Map page for choosing a position: once the XAML controls exist, it builds a view model from the
 * MyMap control and the given POI, binds to it, and forwards each appearance to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Norratia.Forms
{
	public partial class SelectPositionFromMapPage : ContentPage
	{
        private SelectPositionFromMapViewModel m_ViewModel;

        public SelectPositionFromMapPage(IMainFormsPageHelper iMainFormsPageHelper, PoiModel iPoiModel)
		{
			InitializeComponent ();

            m_ViewModel = new SelectPositionFromMapViewModel(this, iMainFormsPageHelper, MyMap, iPoiModel);
            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }
}

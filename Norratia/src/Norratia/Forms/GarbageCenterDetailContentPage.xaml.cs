/*
 * Hosts the garbage center detail screen: it builds its view model from the page helper and center
 * id, binds it, and forwards each appearance to the view model after the base handler runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using CoreForms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class GarbageCenterDetailContentPage : ContentPage
	{
        GarbageCenterDetailViewModel m_ViewModel;

        public GarbageCenterDetailContentPage(IMainFormsPageHelper iMainFormsPageHelper, string iGarbageCenterId)
		{
            InitializeComponent();

            m_ViewModel = new GarbageCenterDetailViewModel(this, iMainFormsPageHelper, iGarbageCenterId);

            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
	}
}

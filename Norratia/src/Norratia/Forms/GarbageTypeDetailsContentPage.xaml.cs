/*
 * Page for one garbage type: its view model gets the type id, the XAML map SLMap and whether to
 * show a close button, and each appearance is forwarded to it.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class GarbageTypeDetailsContentPage : ContentPage
	{
		private GarbageTypeDetailsModelView m_ViewModel;

		public GarbageTypeDetailsContentPage(IMainFormsPageHelper iMainFormsPageHelper, int iGarbageTypeId, bool iShowCloseButton)
		{
			InitializeComponent();
			m_ViewModel = new GarbageTypeDetailsModelView(this, iMainFormsPageHelper, iGarbageTypeId, SLMap, iShowCloseButton);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}
}

/*
 * Detail page for one garbage type of the environmental impact data: its view model gets the
 * legend entry and the selected year, and each appearance is forwarded to it.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class MRGarbageTypeDetailsPage : ContentPage
	{
		private MRGarbageTypeDetailsViewModel m_ViewModel;

		public MRGarbageTypeDetailsPage(IMainFormsPageHelper iMainFormsPageHelper, GarbageLegends iGarbageLegendModel, int iSelectedYear)
		{
			InitializeComponent();
			m_ViewModel = new MRGarbageTypeDetailsViewModel(this, iMainFormsPageHelper, iGarbageLegendModel, iSelectedYear);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}
}

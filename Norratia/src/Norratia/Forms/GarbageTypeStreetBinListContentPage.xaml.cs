/*
 * The page builds its list model view from the XAML ListView and the garbage type id. It then uses
 * that model view as its binding context and passes each OnAppearing call on to it.
 */
using CoreForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class GarbageTypeStreetBinListContentPage : ContentPage
	{
		private GarbageTypeStreetBinListModelView m_ViewModel;

		public GarbageTypeStreetBinListContentPage (IMainFormsPageHelper iMainFormsPageHelper, int iGarbageTypeId)
		{
			InitializeComponent ();

			m_ViewModel = new GarbageTypeStreetBinListModelView (this, iMainFormsPageHelper, SLListView, iGarbageTypeId);
			this.BindingContext = m_ViewModel;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			m_ViewModel.OnAppearing ();
		}
	}
}

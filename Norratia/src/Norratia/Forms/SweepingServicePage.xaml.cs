/*
 * Page hosting the sweeping service list: it builds the list view model around SLListView, binds
 * to it, and forwards each appearance, which loads data only the first time.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class SweepingServicePage : ContentPage
	{
        public SweepingServiceListViewModel m_ViewModel;

		public SweepingServicePage (IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent ();

            m_ViewModel = new SweepingServiceListViewModel(this, iMainFormsPageHelper, SLListView);
			BindingContext = m_ViewModel;
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }
}

/*
 * Hosts the booking list screen: the constructor builds a BookingGarbageTypeListViewModel from
 * this page and its SLListView and binds it, and every OnAppearing is passed on to the view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class BookingGarbageTypeListPage : ContentPage
    {
        BookingGarbageTypeListViewModel m_ViewModel;

        public BookingGarbageTypeListPage(IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();

            // Set View Model
            m_ViewModel = new BookingGarbageTypeListViewModel(this, iMainFormsPageHelper, SLListView);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			m_ViewModel.OnAppearing();
		}
	}
}

/*
 * Hosts the booking form for one GarbageBookingItemModel: it creates and binds a
 * BookingGarbageTypeViewModel for that item and passes every OnAppearing on to it.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class BookingGarbageTypePage : ContentPage
	{
		private BookingGarbageTypeViewModel m_ViewModel;

		public BookingGarbageTypePage(IMainFormsPageHelper iMainFormsPageHelper, GarbageBookingItemModel iGarbageBookingItem)
		{
			InitializeComponent();
			m_ViewModel = new BookingGarbageTypeViewModel(this, iMainFormsPageHelper, iGarbageBookingItem);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}
}

/*
 * Builds the page for one calendar day. The constructor binds a CalendarDayViewModel made from the
 * helper, the list view and the date string, and each appearance is forwarded to it.
 */
using Xamarin.Forms;
using Newtonsoft.Json;

namespace Norratia.Forms
{
	public partial class CalendarDayPage : ContentPage
	{
        private CalendarDayViewModel m_ViewModel;

        public CalendarDayPage(IMainFormsPageHelper iMainFormsPageHelper, string iDate)
		{		
			InitializeComponent();
            m_ViewModel = new CalendarDayViewModel(this, iMainFormsPageHelper, SLListView, iDate);
            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }
}

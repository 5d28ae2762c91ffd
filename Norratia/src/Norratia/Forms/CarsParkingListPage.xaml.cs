/*
 * Builds the car parking list page, gives its list view to a new view model used as the binding
 * context, and forwards each appearance to that view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class CarsParkingListPage : ContentPage
    {
        private CarsParkingListViewModel m_ViewModel;

        public CarsParkingListPage (IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();

            m_ViewModel = new CarsParkingListViewModel(this, iMainFormsPageHelper, SLListView);
            BindingContext = m_ViewModel;
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
    }
}

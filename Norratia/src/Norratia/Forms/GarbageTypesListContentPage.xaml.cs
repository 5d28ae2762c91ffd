/*
 * Hosts the garbage types list. It creates a GarbageTypesListModelView with the page's SLListView,
 * the ids to filter by and the close-button flag, binds to it, and forwards each appearance so the
 * view model can start its request.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class GarbageTypesListContentPage : ContentPage
    {
        GarbageTypesListModelView m_ViewModel;

        public GarbageTypesListContentPage(IMainFormsPageHelper iMainFormsPageHelper, int[] iListOfIds, bool iShowCloseButton = true)
        {
            InitializeComponent();

            m_ViewModel = new GarbageTypesListModelView(this, iMainFormsPageHelper, SLListView, iListOfIds, iShowCloseButton);

            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The view model runs its own first-appearance check, so repeated appearances fetch
            // nothing new.
            m_ViewModel.OnAppearing();
        }
    }
}

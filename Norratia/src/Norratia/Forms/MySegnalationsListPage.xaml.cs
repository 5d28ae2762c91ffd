/*
 * Hosts the reports list. It builds MySegnalationListViewModel from itself, the helper and the
 * XAML SLListView, binds that model as the context, and forwards OnAppearing to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norratia.Forms;

namespace Norratia.Forms
{
    public partial class MySegnalationsListPage : ContentPage
    {
        private MySegnalationListViewModel m_ViewModel;

        public MySegnalationsListPage(IMainFormsPageHelper iMainFormsPageHelper, CoreForms.InformationData iFormArgs)
        {
            InitializeComponent();

            // InitializeComponent has to run first, because SLListView only exists after the XAML
            // is loaded.
            m_ViewModel = new MySegnalationListViewModel(this, iMainFormsPageHelper, SLListView);

            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            m_ViewModel.OnAppearing();
        }
    }
}

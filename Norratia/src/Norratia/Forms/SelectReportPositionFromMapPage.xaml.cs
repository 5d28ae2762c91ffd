/*
 * Hosts the map where a report's position is picked, handing the view model the page, the page
 * helper, the map control and the shared ReportsModel, and forwarding each appearance to it.
 */
using CoreForms;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class SelectReportPositionFromMapPage : ContentPage
    {
        private SelectReportPositionFromMapViewModel m_ViewModel;

        public SelectReportPositionFromMapPage(IMainFormsPageHelper iMainFormsPageHelper, ReportsModel iReportsModel)
        {
            InitializeComponent();            

            m_ViewModel = new SelectReportPositionFromMapViewModel(this, iMainFormsPageHelper, MyMap, iReportsModel);
            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }
}

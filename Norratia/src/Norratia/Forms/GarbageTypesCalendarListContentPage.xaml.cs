/*
 * Hosts the weekly waste calendar list. The constructor connects a
 * GarbageTypesCalendarListModelView to this page and its SLListView, and each appearance is passed
 * on to that view model, which loads the data.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace Norratia.Forms
{
    public partial class GarbageTypesCalendarListContentPage : ContentPage
    {
        //  ************* Fields Begin
        private GarbageTypesCalendarListModelView m_ViewModel;
        //  ************* Fields End

        //  ************* Properties Begin
        //  ************* Properties End

        //  ************* Public Begin
        public GarbageTypesCalendarListContentPage(IMainFormsPageHelper iMainFormsPageHelper, int iWeekId = 0)
        {
            InitializeComponent();
            
            // iWeekId defaults to 0 and becomes the view model's starting week.
            m_ViewModel = new GarbageTypesCalendarListModelView (this, iMainFormsPageHelper, SLListView, iWeekId);
            
            BindingContext = m_ViewModel;
        }

        //  ************* Public End

        //  ************* Protected Begin
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Forwarded after the base call, because the view model decides for itself whether to
            // load.
            m_ViewModel.OnAppearing();
        }

        //  ************* Protected End

        //  ************* Private Begin 
        //  ************* Private End
    }
}

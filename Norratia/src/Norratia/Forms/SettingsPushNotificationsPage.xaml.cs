/*
 * Page that hosts the push-notification settings view model, forwards its appearance to it and
 * hands each switch toggle to it.
 */
using Xamarin.Forms;


namespace Norratia.Forms
{
    public partial class SettingsPushNotificationsPage : ContentPage
    {
        SettingsPushNotificationsViewModel m_ViewModel;

        public SettingsPushNotificationsPage(IMainFormsPageHelper iFormsHelper)
        {
            InitializeComponent();

            m_ViewModel = new SettingsPushNotificationsViewModel(this, iFormsHelper);
            this.BindingContext = m_ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }


        //Implementation of base Switch ToggledChangedListener
        private void SwitchToggled(object sender, ToggledEventArgs e)
        {
            var switchView = (Switch) sender;
            // The switch's ClassId is what tells the view model which setting changed, so each
            // switch needs its own ClassId.
            m_ViewModel.NotificationsSwitchToggled(switchView.ClassId, switchView.IsToggled);
        }
    }
}

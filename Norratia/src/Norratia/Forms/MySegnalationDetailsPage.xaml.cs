/*
 * Detail page of one report, found by its communication id. Flags choose whether the feedback
 * dialog opens and whether a close button is shown, and each appearance is forwarded to the view
 * model.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class MySegnalationDetailsPage : ContentPage
	{
		private MySegnalationDetailsViewModel m_ViewModel;

		public MySegnalationDetailsPage(IMainFormsPageHelper iMainFormsPageHelper, string iCommunicationId, bool iOpenFeedbackDialog, bool iShowCloseButton)
		{
			InitializeComponent();
			m_ViewModel = new MySegnalationDetailsViewModel(this, iMainFormsPageHelper, iCommunicationId, iOpenFeedbackDialog, iShowCloseButton);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}
}

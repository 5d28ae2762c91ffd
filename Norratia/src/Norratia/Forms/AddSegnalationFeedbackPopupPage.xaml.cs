using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Norratia.Forms
{
	/// <summary>
	/// A reaction and a comment on a report; the popup closes itself once the feedback is sent.
	/// </summary>
	public partial class AddSegnalationFeedbackPopupPage : PopupPage
	{
		private AddSegnalatonFeedbackViewModel m_ViewModel;

		/// <summary>
		/// True once the feedback was sent, so whoever waits for the popup to disappear can show
		/// the success.
		/// </summary>
		public bool ShowSuccessOnDisappear
		{
			get { return m_ViewModel.ShowSuccessOnDisappear; }
		}

		public AddSegnalationFeedbackPopupPage(string iCommunicationId)
		{
			InitializeComponent();
			m_ViewModel = new AddSegnalatonFeedbackViewModel(iCommunicationId, this);
			BindingContext = m_ViewModel;
		}

		async void HandleCloseClicked(object sender, System.EventArgs e)
		{
			await Navigation.PopPopupAsync();
		}
	}
}

using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Norratia.Forms
{
	/// <summary>
	/// The feedback already given on a report: its reaction and comment.
	/// </summary>
	public partial class SegnalationFeedbackDetailsPopupPage : PopupPage
	{
		public SegnalationFeedbackDetailsPopupPage(string iReactionSelectedId, string iComment)
		{
			InitializeComponent();
			BindingContext = new SegnalationFeedbackDetailViewModel(iReactionSelectedId, iComment);
		}

		async void HandleCloseClicked(object sender, System.EventArgs e)
		{
			await Navigation.PopPopupAsync();
		}
	}
}

using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Norratia.Forms
{
	/// <summary>
	/// Asks what to open for a saved address that has news: its detail or the news. The popup
	/// closes before the list opens the choice.
	/// </summary>
	public partial class PoiOptionSelectionPopupPage : PopupPage
	{
		private IPoiListViewModel m_PoiListViewModel;
		private PoiModel m_PoiModel;

		public Command OpenDetailsCommand { get; private set; }
		public Command OpenNewsCommand { get; private set; }
		public Command CancelCommand { get; private set; }

		public PoiOptionSelectionPopupPage(IPoiListViewModel iPoiListViewModel, PoiModel iPoiModel)
		{
			InitializeComponent();
			m_PoiListViewModel = iPoiListViewModel;
			m_PoiModel = iPoiModel;

			OpenDetailsCommand = new Command(async () =>
			{
				await Navigation.PopPopupAsync();
				m_PoiListViewModel.OpenPoiDetailPage(m_PoiModel);
			});
			OpenNewsCommand = new Command(async () =>
			{
				await Navigation.PopPopupAsync();
				m_PoiListViewModel.OpenPoiNews(m_PoiModel.IDNews);
			});
			CancelCommand = new Command(async () => await Navigation.PopPopupAsync());

			BindingContext = this;
		}
	}
}

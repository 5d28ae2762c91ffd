/*
 * Shows a list of filter types supplied by the caller through a view model that also gets this
 * page and the helper; each appearance and each list selection is forwarded to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Norratia.Forms
{
	public partial class GarbagesOnMapFilterPage : ContentPage
	{
		private GarbagesOnMapFilterViewModel m_ViewModel;

		public GarbagesOnMapFilterPage(IMainFormsPageHelper iHelper, System.Collections.ObjectModel.ObservableCollection<POIsItemListModel> iFilterTypes)
		{
			InitializeComponent();
			m_ViewModel = new GarbagesOnMapFilterViewModel(this, iHelper, iFilterTypes);
			this.BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}

		void HandleItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// The cast expects every item to be a POIsItemListModel; a cleared selection gives
			// null, which is passed on as is.
			m_ViewModel.OnItemSelectHandleAction((POIsItemListModel)e.SelectedItem);
		}
	}

}

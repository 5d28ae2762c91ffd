using System.Collections.Generic;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Norratia.Forms
{
	/// <summary>
	/// The points of a tapped cluster over the map: navigate to the place, or open a point's
	/// garbage type once the popup has closed.
	/// </summary>
	public partial class GarbagesOnMapPopupPage : PopupPage
	{
		private GarbagesOnMapPopupViewModel m_ViewModel;

		public GarbagesOnMapPopupPage(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, List<POIsItemListModel> iItemsSource)
		{
			InitializeComponent();
			m_ViewModel = new GarbagesOnMapPopupViewModel(iContentPage, iMainFormsPageHelper, iItemsSource);
			BindingContext = m_ViewModel;
		}

		async void HandleItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem == null)
				return;

			((ListView)sender).SelectedItem = null;
			await Navigation.PopPopupAsync();
			m_ViewModel.OnItemSelected((POIsItemListModel)e.SelectedItem);
		}

		async void HandleCloseTapped(object sender, System.EventArgs e)
		{
			await Navigation.PopPopupAsync();
		}
	}
}

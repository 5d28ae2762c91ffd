/*
 * Shows one survey's questions through a SurveyQuestionPageViewModel and forwards list taps to its
 * ItemSelectedCommand as SurveyAnswerModel items.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public partial class SurveyQuestionPage : ContentPage
	{
		private SurveyQuestionPageViewModel m_ViewModel = null;

		public SurveyQuestionPage(SurveyModel iSurveyModel, IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();

			// Viewmodel
			m_ViewModel = new SurveyQuestionPageViewModel(this, iSurveyModel, iMainFormsPageHelper);
			BindingContext = m_ViewModel;

			// Hide system navigation bar
			NavigationPage.SetHasNavigationBar(this, false);
		}

		void ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Clearing the selection below raises this handler again with a null item, and the
			// null check stops that second call from reaching the command.
			if (e.SelectedItem == null || m_ViewModel.ItemSelectedCommand == null || !m_ViewModel.ItemSelectedCommand.CanExecute(e))
			{
				return;
			}

			// The selection is cleared afterwards so the same answer can be tapped again.
			m_ViewModel.ItemSelectedCommand.Execute((SurveyAnswerModel)e.SelectedItem);

			//deselect
			((ListView)sender).SelectedItem = null;
		}
	}
}

/*
 * Steps through a survey's questions one at a time. The position is kept in
 * m_CurrentQuestionIndex, and UpdateUI rebuilds the counter, question text and answer list from
 * it. Selecting an answer makes it the only selected answer of the current question and enables
 * submit. Submit advances to the next question, or opens the answered-questions list after the
 * last one. Back returns to the previous question, or pops the page from the first. Selections are
 * written onto the survey's own answer objects, so they are kept while moving between questions.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class SurveyQuestionPageViewModel : SLModelView
	{
		private SurveyModel m_SurveyModel = null;

		/// <summary>
		/// Zero-based index into QuestionList, kept between 0 and Count - 1 by the submit and back
		/// handlers.
		/// </summary>
		private int m_CurrentQuestionIndex = 0;

		public ObservableCollection<SurveyAnswerModel> AnswerList { get; private set; }

		public string QuestionText { get; private set; }

		public string Title { get; private set; }

		public string CounterText { get; private set; }

		public bool SubmitButtonEnabled { get; private set; }

		public Command<SurveyAnswerModel> ItemSelectedCommand { get; private set; }

		public Command SubmitButtonCommand { get; private set; }

		public Command BackButtonCommand { get; private set; }

		public SurveyQuestionPageViewModel(ContentPage iContentPage, SurveyModel iSurveyModel, IMainFormsPageHelper iMainFormsPageHelper) : base(iContentPage, iMainFormsPageHelper)
		{
			m_MainFormsPageHelper = iMainFormsPageHelper;
			m_SurveyModel = iSurveyModel;
			Title = m_SurveyModel.Title;

			// UpdateUI indexes QuestionList at 0, so the survey needs at least one question.
			UpdateUI();

			ItemSelectedCommand = new Command<SurveyAnswerModel>(OnItemSelected);
			SubmitButtonCommand = new Command(async () => await OnSubmitButtonPressed());
			BackButtonCommand = new Command(async () => await OnBackButtonPressed());
		}

		/// <summary>
		/// Nothing is loaded here because the constructor already shows the first question.
		/// </summary>
		public override void OnAppearing()
		{
		}

		private void UpdateUI()
		{
			SubmitButtonEnabled = false;
			// For the third of five questions this reads "3 di 5".
			CounterText = (m_CurrentQuestionIndex + 1).ToString() + " di " + m_SurveyModel.QuestionList.Count.ToString();

			QuestionText = m_SurveyModel.QuestionList[m_CurrentQuestionIndex].Text;
			// The collection is new, but its items are the model's answer objects, so selections
			// made on them are stored in the survey.
			AnswerList = new ObservableCollection<SurveyAnswerModel>();

			foreach (SurveyAnswerModel answerModel in m_SurveyModel.QuestionList[m_CurrentQuestionIndex].AnswerList)
			{
				AnswerList.Add(answerModel);

				// Returning to a question answered earlier re-enables submit, because its earlier
				// selection is still on the model.
				if (answerModel.Selected)
				{
					SubmitButtonEnabled = true;
				}
			}

			OnPropertyChanged("CounterText");
			OnPropertyChanged("QuestionText");
			OnPropertyChanged("AnswerList");
			OnPropertyChanged("SubmitButtonEnabled");
		}

		private void OnItemSelected(SurveyAnswerModel i_Answer)
		{
			foreach (SurveyAnswerModel answerModel in AnswerList)
			{
				// Answers are matched by AnswerID and every other answer is cleared, which leaves
				// one selected answer per question.
				if (answerModel.AnswerID == i_Answer.AnswerID)
				{
					answerModel.Selected = true;
				}
				else
				{
					answerModel.Selected = false;
				}
			}

			SubmitButtonEnabled = true;

			OnPropertyChanged("SubmitButtonEnabled");
		}

		async private Task OnSubmitButtonPressed()
		{
			// With 3 questions, submit at index 0 or 1 advances, and at index 2 it opens the
			// answered list.
			if (m_CurrentQuestionIndex < m_SurveyModel.QuestionList.Count - 1)
			{
				m_CurrentQuestionIndex++;

				UpdateUI();
			}
			else
			{
				await m_ContentPage.Navigation.PushAsync(new QuestionsAnsweredListPage(m_SurveyModel, m_MainFormsPageHelper));
			}
		}

		async private Task OnBackButtonPressed()
		{
			// From the first question, Back leaves the page, and the return keeps the index from
			// going below zero.
			if (m_CurrentQuestionIndex == 0)
			{
				await m_ContentPage.Navigation.PopAsync();

				return;
			}
            m_CurrentQuestionIndex--;

            UpdateUI();
		}
	}
}

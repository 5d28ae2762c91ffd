/*
 * Loads one survey the first time the page appears and maps it onto bindable title, description,
 * expiry and button properties. OnAppearing sends a CR_GET_SURVEY request with the survey ID taken
 * from the incoming forms arguments. The response arrives in the PerformRequestResult override,
 * which stores the survey and calls UpdateUI. The submit command reads that stored survey: an
 * answered survey opens the answered-questions list, and any other survey opens the question page.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class SurveyLandingViewModel : SLModelView
	{
		private SurveyModel m_SurveyModel = null;

		public string SurveyTitleText { get; private set; }

		public string SurveyDescriptionText { get; private set; }

		public string SubmitButtonText { get; private set; }

		public string ExpiryDateText { get; private set; }

		public bool SubmitButtonVisible { get; private set; }

		public Command SubmitButtonCommand { get; private set; }

		public SurveyLandingViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, CoreForms.InformationData iFormsArgs) : base(iContentPage, iMainFormsPageHelper)
		{
			m_GenericErrorBehaviourCode = ErrorBehaviourCode.CLOSE_FORMS;

			m_MainFormsPageHelper = iMainFormsPageHelper;
			m_FormsArgs = iFormsArgs;

			SubmitButtonCommand = new Command(async () => await OnStartSurveyButtonPressed());
		}

		public override void OnAppearing()
		{
			// The flag limits the fetch and the analytics view to the first call, so later
			// appearances keep the survey that is already loaded.
			if (m_PageAlreadyAppeared)
			{
				return;
			}

			GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.SURVEY_NAME);

			m_PageAlreadyAppeared = true;

			CoreForms.InformationData informationData = new CoreForms.InformationData();
			var lSurveyID = (string)m_FormsArgs.GetParam(CoreForms.ParamsInfo.PK_SURVEY_ID);
			// The new InformationData carries only the survey ID to the request.
			informationData.AddParam(CoreForms.ParamsInfo.PK_SURVEY_ID, lSurveyID);
			PerformGetAndFillInformation<CoreForms.SurveyResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_SURVEY, informationData, true);
		}

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			// The cast matches the SurveyResponseResult type requested in OnAppearing.
			m_SurveyModel = (iResponseResult as CoreForms.SurveyResponseResult).data;

			UpdateUI();
		}

		private void UpdateUI()
		{
			SurveyTitleText = m_SurveyModel.Title;
			SurveyDescriptionText = m_SurveyModel.Description;
			ExpiryDateText = string.Format(Strings.ExipiryDate, m_SurveyModel.ExpiryDate);

			// Answered is checked before Expired, so a survey that is both answered and expired
			// still shows the button and lets the user view its answers.
			if(m_SurveyModel.Answered)
			{
				SubmitButtonText = Strings.SurveyShowAnswerButton;
				SubmitButtonVisible = true;
			}
			else
			{
				if(m_SurveyModel.Expired)
				{
					// SubmitButtonText is left unchanged here because the button is hidden.
					SubmitButtonVisible = false;
					ExpiryDateText = Strings.Expired;
				}
				else
				{
					SubmitButtonText = Strings.NextButton;
					SubmitButtonVisible = true;
				}

			}

			// The setters raise no change notification, so each property is raised by name here to
			// refresh the bindings.
			OnPropertyChanged("SurveyTitleText");
			OnPropertyChanged("SurveyDescriptionText");
			OnPropertyChanged("ExpiryDateText");
			OnPropertyChanged("SubmitButtonText");
			OnPropertyChanged("SubmitButtonVisible");
		}

		async private Task OnStartSurveyButtonPressed()
		{
			if (m_SurveyModel.Answered)
			{
				await m_ContentPage.Navigation.PushAsync(new QuestionsAnsweredListPage(m_SurveyModel, m_MainFormsPageHelper));
			}
			else
			{
				await m_ContentPage.Navigation.PushAsync(new SurveyQuestionPage(m_SurveyModel, m_MainFormsPageHelper));
			}
		}
	}
}

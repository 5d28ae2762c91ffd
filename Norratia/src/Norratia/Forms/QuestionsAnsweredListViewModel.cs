/*
 * Backs the read-only list of a survey's questions with their chosen answers, and sends those
 * answers when the survey is not yet answered. The constructor flattens the survey into
 * question/answer pairs once and sets the labels and visibility from SurveyModel.Answered. The
 * submit command then runs PerformSendSurvey, which posts the selected answer ids and, on success,
 * closes the page through the forms helper.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using CoreForms;

namespace Norratia.Forms
{
    public class QuestionsAnsweredListViewModel : SLModelView
    {
        #region properties
        public Command SubmitButtonCommand { get; private set; }
        public string SubmitButtonTitle { get; private set; }
        public List<QuestionAnsweredModel> QuestionsAnweredList { get; private set; }
        public SurveyModel SurveyModel { get; set; }
        public string ExpiryDate { get; private set; }
        public bool SubmitButtonVisible { get; private set; }
        public bool AsweredLabelVisible { get; private set; }

        #endregion

        public QuestionsAnsweredListViewModel(ContentPage iContentPage, SurveyModel iSurvey, IMainFormsPageHelper iMainFormsPageHelper) : base(iContentPage, iMainFormsPageHelper)
        {
            this.SurveyModel = iSurvey;

            m_MainFormsPageHelper = iMainFormsPageHelper;

            this.PageTitle = Strings.SurveyQuestionAnsweredPageTitle;
            this.SubmitButtonTitle = Strings.Send;
            this.ExpiryDate = String.Format(Strings.ExipiryDate, SurveyModel.ExpiryDate);
            // The submit button and the answered label are exact opposites, so exactly one of them
            // is shown.
            SubmitButtonVisible = !SurveyModel.Answered;
            AsweredLabelVisible = SurveyModel.Answered;

            SubmitButtonCommand = new Command(async () =>
            {
                await PerformSendSurvey();
            });

            InitQuestionAsnswereList();
        }


        /*
         * OnAppearing
         * Overrides base OnAppearing()
         */
        public override void OnAppearing()
        {
        }




        private void InitQuestionAsnswereList()
        {
            QuestionsAnweredList = new List<QuestionAnsweredModel>();

            foreach (var question in SurveyModel.QuestionList)
            {
                var questionAnsweredModel = new QuestionAnsweredModel();
                questionAnsweredModel.Question = question.Text;
                // If several answers to a question are selected, the last one in list order wins;
                // with none selected Answer stays null, yet the question is still listed.
                foreach (var answer in question.AnswerList)
                {
                    if (answer.Selected)
                    {
                        questionAnsweredModel.Answer = answer.Text;
                    }
                }
                QuestionsAnweredList.Add(questionAnsweredModel);
            }

        }

        private async Task PerformSendSurvey()
        {
            m_ProgressHUD.ShowProgresHUD("");
            IsBusy = true;

            InformationData request = new InformationData();
            request.AddParam(ParamsInfo.PK_SURVEY_ID, SurveyModel.SurveyID );
            List<int> answersIds = new List<int>();
            // Questions for which GetAnwerId returns null are skipped, so unanswered ones add
            // nothing; a non-numeric id makes int.Parse throw.
            foreach (var question in SurveyModel.QuestionList)
            {
                var answId = question.GetAnwerId();
                if (answId != null)
                    answersIds.Add(int.Parse(answId));
            }
            request.AddParam(ParamsInfo.PK_SURVERY_ASWERS, answersIds);

            var message = await FrontController.Instance.Execute<ResponseResult>(CommandType.COMMANDREQUEST.CR_SET_SAVE_SURVEY, request);
            // The busy flag and the HUD are cleared before the success check, so neither the error
            // path nor the success path leaves them showing.
            IsBusy = false;
            m_ProgressHUD.DismissHUD();

            if (!message.success)
            {
                // On failure the page stays open and no success alert is shown.
                PerformErrorRequestResult(message);
                return;
            }

            // The success alert is shown once the answers are saved, and the page closes only
            // after the user dismisses it.
            await m_ContentPage.DisplayAlert(string.Empty, Strings.SurveySendSuccessMessage, Strings.CloseButton);
            m_MainFormsPageHelper.ClosePage();
        }
    }
}

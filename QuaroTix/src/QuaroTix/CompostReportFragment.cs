/*
 * Builds a report form screen that combines the base form's user-data, address, description and
 * type-list pieces with a list of questions, each answered in a single-choice dialog. OnCreateView
 * sets up the base form pieces. It then either loads the form data on a chained background task
 * or, when m_DataLoaded is already set, rebuilds the type list and question rows from the kept
 * m_FormDataListParsed. Each question row stores its answer index in m_AnswerSelectedKey and its
 * answer TextView in m_AnswersTextView, both keyed by question Id. Validate and SendRequestAsync
 * read that same index map.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using RestSharp;
using Core;
using Core_2;
using FrontController = Core_2.FrontController;

using Android.Views.InputMethods;
using FFImageLoading.Views;
using Android.Provider;
using Android.Net;
using Android.Webkit;
using Android.Media;

namespace QuaroTix
{
	public class CompostReportFragment : AbstractFormFragment
	{
		private ScrollView                  m_ScrollView;

        /// <summary>
        /// The last successful form-data response. Its FormQuestionList drives the question rows,
        /// the answer text lookup and the answers sent. It stays on the instance, so a recreated
        /// view can rebuild from it without reloading.
        /// </summary>
        private FormDataListParsed          m_FormDataListParsed;

        private LinearLayout                m_questionWrapperLinearLayout;
        /// <summary>
        /// Passed to ShowSavedUserData and replaced by its return value each time the view is
        /// created. It starts at -1.
        /// </summary>
        private int                         m_CurrentUserUpdateCode         = -1;

        private AlertDialog.Builder         m_AnswerDialogBuilder;
        /// <summary>
        /// Maps a question Id to an index into that question's Answers list. The value -1 means no
        /// answer has been confirmed yet.
        /// </summary>
        private Dictionary<int, int>        m_AnswerSelectedKey;
        /// <summary>
        /// Maps a question Id to the TextView in its row that shows the confirmed answer text.
        /// </summary>
        private Dictionary<int, TextView>   m_AnswersTextView;

		// Methods -----------------

		void UpdatePeriodElement ( ) {

            // Copies the loaded list into the inherited m_Typelist, which backs the type list set
            // up by SetupTypeListView.
            m_Typelist = m_FormDataListParsed.FormDataList;
        }



        /// <summary>
        /// Both maps are replaced on every call, so entries from an earlier view are dropped. A
        /// question Id that appears twice makes Dictionary.Add throw.
        /// </summary>
        void UpdateFormQuestionListElement ( ) {

            int NumOfQuestion = m_FormDataListParsed.FormQuestionList.Count;

            m_AnswerSelectedKey     = new Dictionary<int, int> ( );
            m_AnswersTextView       = new Dictionary<int, TextView> ( );

            for ( int i = 0; i < NumOfQuestion; i++ ) {


                FormQuestion question = m_FormDataListParsed.FormQuestionList[i];

                LinearLayout questionBox = LayoutInflater.From(Activity).Inflate (
                            Resource.Layout.CompostReport_QuestionElement, null, false) as LinearLayout;

                // The index label is 1-based. For example, i = 0 shows "1" in the format string.
                questionBox.FindViewById<TextView> ( Resource.Id.CompostReport_QuestionElement_index ).Text    = string.Format ( GetString ( Resource.String.CompostReport_QuestionIndex_Format ), (i+1).ToString() );
                questionBox.FindViewById<TextView> ( Resource.Id.CompostReport_QuestionElement_question ).Text = question.Question;
                TextView answerTextView = questionBox.FindViewById<TextView> ( Resource.Id.CompostReport_QuestionElement_answer );

                ( questionBox.FindViewById<LinearLayout> ( Resource.Id.CompostReport_QuestionElement_header ) ).Click += delegate {
                    // question is declared inside the loop, so each header's delegate captures its
                    // own question.
                    ShowQuestionDialog ( question );
                };


                ( m_questionWrapperLinearLayout as ViewGroup ).AddView ( questionBox );


                // Every answer starts at -1, so Validate reports the question until an answer is
                // confirmed with OK.
                m_AnswersTextView.Add ( question.Id, answerTextView );
                m_AnswerSelectedKey.Add ( question.Id, -1 );
            }
        }




        public override void OnResume()
        {
            base.OnResume();

            // Page tracking runs only when the static analytics config enables it for this page.
            if ( AnalyticsStaticConfig.COMPOST_REPORT_ENABLED )
            {
                GoogleAnalyticsService.Instance.Track_App_Page(Activity, AnalyticsStaticConfig.COMPOST_REPORT);
            }
        }


        private void ShowQuestionDialog(FormQuestion i_Question) {

            // A null question, or one with no answers, shows the server error dialog instead of
            // opening an empty choice list.
            if ( i_Question == null || i_Question.Answers.Count == 0 ) {
                
                ErrorDialog.ShowServerErrorDialog(Activity);
                return;
            }

            // An unanswered question preselects the first answer. The choice is kept only when OK
            // is pressed, so a cancelled dialog leaves the question as it was.
            int l_iChecked = m_AnswerSelectedKey [ i_Question.Id ];
            if ( l_iChecked == -1 ) {

                l_iChecked = 0;
            }

            m_AnswerDialogBuilder = new AlertDialog.Builder(Activity);
            m_AnswerDialogBuilder.SetTitle ( i_Question.Question );
            // The answers are rendered through TypeListAdapter. l_iChecked is captured by both
            // delegates, so the index set by the tap handler is the one OK stores.
            m_AnswerDialogBuilder.SetSingleChoiceItems(new TypeListAdapter ( Activity, i_Question.Answers, TypeListAdapter.FORM_ANSWER_CEL_TYPE.THIN ), l_iChecked,
                delegate ( Object s, DialogClickEventArgs e ) {

                    // Only the dialog's choice changes on tap. The answer and the shown text
                    // change only when OK is pressed.
                    l_iChecked   = e.Which;
            } );
            m_AnswerDialogBuilder.SetPositiveButton(Resource.String.ok, delegate ( Object s, DialogClickEventArgs e ) {

                    // The index is stored before OnAnswerSet runs, because OnAnswerSet reads it
                    // back from the map to pick the text.
                    m_AnswerSelectedKey [ i_Question.Id ]   = l_iChecked;
                    OnAnswerSet ( i_Question.Id );
            });
            m_AnswerDialogBuilder.Show();


            return;
        }


        /// <summary>
        /// Finds the question with the given Id and posts a UI update that writes the chosen
        /// answer's text. For example, index 2 shows question.Answers[2].Answer. The loop stops at
        /// the first match.
        /// </summary>
        private void OnAnswerSet ( int i_QuestionSelectedKey) {

            foreach ( FormQuestion question in m_FormDataListParsed.FormQuestionList ) {

                if ( question.Id == i_QuestionSelectedKey ) {

                    Activity.RunOnUiThread(new System.Action(() => {

                        m_AnswersTextView [ i_QuestionSelectedKey ].Text    = question.Answers [ m_AnswerSelectedKey [ i_QuestionSelectedKey ] ].Answer;
                    }));
                    
                    break;
                }
            }
        }





		/// <summary>
		/// Chained onto m_DownloadTask, so the send runs only after any earlier load or send has
		/// finished. The HUD is shown on the calling thread and hidden later on the UI thread. The
		/// report takes its fields from the inherited edit texts and uses m_TypeSelected.Id as the
		/// period.
		/// </summary>
		public override void SendRequestAsync ( )
		{
			ProgressHUD.Show(Activity, true);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
				{
					// Get the Request Data
					SendCompostReportData i_ReportData = new SendCompostReportData ( )
					{
						name            = m_NameEditText.Text,
						surname         = m_SurnameEditText.Text,
						tel             = m_PhoneEditText.Text,
						email           = m_EmailEditText.Text,
						description     = m_DescriptionEditText.Text,
						period          = m_TypeSelected.Id,
					};


					// A logged-in user adds the user ID to the report. Otherwise only isLoggedIn =
					// false is sent.
					if ( FrontController.Instance.IsUserLoggedInQuanefen ( ) )
					{
						i_ReportData.isLoggedIn     = true;
						i_ReportData.wintarifUserId = FrontController.Instance.UserID;
					}
					else
						i_ReportData.isLoggedIn = false;


                    // Builds one entry per question, in list order. The stored index selects the
                    // answer whose Id is sent.
                    i_ReportData.answers = new List<FormAnswerData>();
                    foreach ( FormQuestion question in m_FormDataListParsed.FormQuestionList ) {

                        i_ReportData.answers.Add ( new FormAnswerData ( ) {

                                    idQuestion  = question.Id,
                                    idAnswer    = question.Answers [ m_AnswerSelectedKey [ question.Id ] ].Id
                            } );
                    }


					// The request runs synchronously on the background task, not on the UI thread.
					Parsed i_SendResponse = Core.FrontController.Instance._RestClientManager.SendCompostReport(i_ReportData);


					// Do UI Stuff on the Main Thread
					var activity = Activity;
					// Activity is read once here. If the fragment is detached, no UI work is
					// posted.
					if (activity == null)
						return;
					activity.RunOnUiThread (new Action (()=> {
						// Checked again inside the posted action, because the fragment can detach
						// between posting and running.
						if (Activity == null)
							return;
							ProgressHUD.Hide(Activity);

						// A connection error opens the retry screen, success runs OnSuccess, and
						// every other status shows the server error dialog.
						switch (i_SendResponse.Status) {

							case Parsed.RequestStatus.CONNECTION_ERROR:

								ConnectionErrorActivity.Show(Activity);
								break;

							case Parsed.RequestStatus.SUCCESS:

								OnSuccess();
								break;

							case Parsed.RequestStatus.SERVER_ERROR:
							case Parsed.RequestStatus.SERVER_DATABASE_ERROR:
							default:

								ErrorDialog.ShowServerErrorDialog(Activity);
								break;
						}
					}));
			});
		}


		public override bool Validate() {
            // Base validation runs first. This override then adds its own errors to the same
            // m_FormValidator, and the result is read only after all checks.
            base.Validate();

            foreach ( KeyValuePair < int, int > entry in m_AnswerSelectedKey ) {

                // break stops after the first unanswered question, so a single error is added
                // however many questions are unanswered.
                if ( entry.Value == -1 ) {

                    m_FormValidator.AddRegexError ( GetString ( Resource.String.CompostReportForm_RegexError ) );
                    break;
                }
            }

            // An index of -1 means no type was chosen from the list.
            if ( m_TypeIndexSelected     == -1 ) {

                    m_FormValidator.AddEmptyError ( GetString ( Resource.String.CompostReportForm_PeriodElementLabel ) );
            }


            // The description is optional and is checked for length only when it is not empty.
            if ( !string.IsNullOrEmpty ( m_DescriptionEditText.Text ) ) {
                    m_FormValidator.ValidateMultilineTextfield    ( GetString ( Resource.String.TheftAlarmForm_OptionalDescription ),
                                        m_DescriptionEditText.Text                                                  ,    
                                        string.Format ( GetString ( Resource.String.ContactUsForm_DescriptionTooLongFormat ) , GetString ( Resource.String.TheftAlarmForm_OptionalDescription ) )
                                    );
            }
            return m_FormValidator.IsValidate;
		}


		public override void OnSuccess()
		{
			// Scrolls back to the top before the base class handles the success.
			m_ScrollView.FullScroll(FocusSearchDirection.Up);
			base.OnSuccess();
		}


        protected override void SetupTimeAddressView ( Android.Views.View i_RootView ) {

            base.SetupTimeAddressView ( i_RootView );
            // The time label is blanked and the address label is given this form's own text.
            i_RootView.FindViewById<TextView> ( Resource.Id.formDataTime_label ).Text = "";
            i_RootView.FindViewById<TextView> ( Resource.Id.formDataAddress_label ).SetText ( Resource.String.CompostReportForm_Address );
        }






        /// <summary>
        /// Loads on the chained task. On success it stores the response, fills the type list and
        /// question rows, and sets m_DataLoaded so a recreated view skips the request.
        /// </summary>
        private void LoadDataAsync()
        {
            ProgressHUD.Show(Activity, true);
            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
            {
                    FormDataListParsed responseArray = Core.FrontController.Instance._RestClientManager.getCompostReportData ( );


                    // Do UI Stuff on the Main Thread
                    var activity = Activity;
                    if (activity == null)
                        return;
                    activity.RunOnUiThread(new System.Action(() =>
                    {
                        if (Activity == null)
                            return;

                        ProgressHUD.Hide(Activity);

                        switch (responseArray.Status)
                        {
                            case Parsed.RequestStatus.CONNECTION_ERROR:
                                ConnectionErrorActivity.Show(Activity);
                                break;

                            case Parsed.RequestStatus.SUCCESS:

                                    m_FormDataListParsed = responseArray;

                                    UpdatePeriodElement     ( );
                                    UpdateFormQuestionListElement ( );
                                        
                                m_DataLoaded                    = true;

                                break;

                            default:
                                ErrorDialog.ShowServerErrorDialog(Activity);
                                break;
                        }
                    }));
                });
            }





        // Lifecycle methods ----------

        public CompostReportFragment()
        {

        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

             // The container is passed for layout parameters only, with attach set to false.
             View rootView = inflater.Inflate(Resource.Layout.CompostReportFragment, container, false);


            m_ScrollView            = rootView.FindViewById<ScrollView>(Resource.Id.scrollView);
            m_questionWrapperLinearLayout                = rootView.FindViewById<LinearLayout>(Resource.Id.compostReportQuestionListLinearLayout);


            // Setup components
            SetupAbstractForm(rootView, Resource.String.CompostReportForm_Title, Resource.String.CompostReportForm_Description);
            SetupUserDataView(rootView);
            SetupAddressOnlyView(rootView);
            SetupDescriptionView(rootView);
            SetupSubmitButton(rootView);


            SetupTypeListView   (   rootView,                        // root view
                                    Resource.String.CompostReportForm_PeriodElementLabel,        // elem's name label
                                    Resource.String.CompostReportForm_PeriodElementHint );         // elem's hint
            m_DescriptionEditText.Hint = GetText ( Resource.String.CompostReportForm_OptionalQuestion);

                            
            
            // Both hidden flags are set after the setup calls above have run.
            m_DescriptionElementHidden      = true;
            m_ContactTimeElementElementHidden = true;




			m_CurrentUserUpdateCode     = ShowSavedUserData ( m_CurrentUserUpdateCode );
            
            // The first creation fetches the data. Later creations rebuild the rows from
            // m_FormDataListParsed.
            if (false == m_DataLoaded)
			    LoadDataAsync();	
            else
            {
                UpdatePeriodElement     ( );
                UpdateFormQuestionListElement ( );
            }
			
            // Load dynamic Strings
			SetupAbstractForm ( rootView, "", "" );
            // Called after SetupAbstractForm is run again with empty title and description. It
            // takes the keys for the title and message strings.
            LoadDynamicStringsAsync ( rootView, ParamsInfo.PK_STRINGS_COMPOST_REPORT_TITLE,
															ParamsInfo.PK_STRINGS_COMPOST_REPORT_MESSAGE );
            return rootView;
		}
	}
}

/*
 * Backs a feedback popup in which the user picks one of five reactions and types a comment for one
 * communication. Pressing a reaction resizes its image and records its id. Pressing send checks
 * both inputs, sets the two error flags, and only when both pass sends the request through the
 * front controller. Setters raise no change events, so each handler notifies the bound properties
 * itself.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using CoreForms;

namespace Norratia.Forms
{
	public class AddSegnalatonFeedbackViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

        private IProgressHUD m_ProgressHUD;

        private string m_CommunicationID;

        private PopupPage m_CurrentPage;

        /// <summary>
        /// Unselected and selected image sizes; the row is laid out for one selected and four
        /// unselected images.
        /// </summary>
        private int m_ReactionSize = 42;
        private int m_ReactionSelectedSize = 52;

        /// <summary>
        /// Set by the first reaction press and never cleared; send validation checks this flag
        /// rather than ReactionSelectedId.
        /// </summary>
        private bool m_ReactionSelected;

        public string CommentText { get; set; }
        public string ReactionSelectedId { get; private set; }

        /// <summary>
        /// Set to true only after a successful send, just before the popups are popped.
        /// </summary>
        public bool ShowSuccessOnDisappear { get; private set; }

        public bool ReactionErrorVisible { get; private set; }
        public bool ReactionCommentErrorVisibile { get; private set; }

        public int ReactionImageSize0 { get; private set; }
        public int ReactionImageSize1 { get; private set; }
        public int ReactionImageSize2 { get; private set; }
        public int ReactionImageSize3 { get; private set; }
        public int ReactionImageSize4 { get; private set; }

        public int ReactionViewHeight { get; private set; }
        public int ReactionViewWidth { get; private set; }

        public Command<FeedbackParams> OnReactionPressed { get; private set; }
        public Command OnSendButtonPressed { get; private set; }

        public AddSegnalatonFeedbackViewModel(string iCommunicationID, PopupPage iCurrentPage)
		{
            m_CommunicationID = iCommunicationID;
            m_CurrentPage = iCurrentPage;

            ReactionViewHeight = m_ReactionSelectedSize;

            // Fits one enlarged image, four normal ones and 20 units of slack: 52 + 4 × 42 + 20 =
            // 240.
            ReactionViewWidth = m_ReactionSelectedSize + (m_ReactionSize * 4) + 20;

            CommentText = string.Empty;

            ReactionImageSize0 = m_ReactionSize;
            ReactionImageSize1 = m_ReactionSize;
            ReactionImageSize2 = m_ReactionSize;
            ReactionImageSize3 = m_ReactionSize;
            ReactionImageSize4 = m_ReactionSize;

            OnReactionPressed = new Command<FeedbackParams>(PerformReactionPress);

            OnSendButtonPressed = new Command(PerformSendButtonPress);

            m_ProgressHUD = DependencyService.Get<IProgressHUD>();
        }

        /// <summary>
        /// Packs the communication id, reaction id and comment into the request, shows a loading
        /// toast and awaits the send command.
        /// </summary>
        private async void PerformSendFeedbackAsync()
        {
            var aInfoToSend = new InformationData();

            aInfoToSend.AddParam(ParamsInfo.PK_COMMUNICATION_ID, m_CommunicationID);

            aInfoToSend.AddParam(ParamsInfo.PK_FEEDBACK_REACTION_ID, ReactionSelectedId);

            aInfoToSend.AddParam(ParamsInfo.PK_FEEDBACK_MESSAGE, CommentText);

            m_ProgressHUD.ShowToastHUD(Strings.Loading, 5000);

            var aResult = await FrontController.Instance.Execute<ResponseResult>(CommandType.COMMANDREQUEST.CR_SET_SENDFEEDBACK, aInfoToSend);

            // Success flags the page for a success message and closes all popups; failure leaves
            // the popup open and shows an error toast.
            if (aResult.success)
            {
                ShowSuccessOnDisappear = true;
                await m_CurrentPage.Navigation.PopAllPopupAsync(true);
            }
            else
            {
                m_ProgressHUD.ShowErrorHUD(Strings.SegnalationSendFeedbackError, 2000);
            }
        }

        /// <summary>
        /// Resets all five sizes before enlarging the pressed one, so at most one reaction is
        /// enlarged at a time.
        /// </summary>
        private void PerformReactionPress(FeedbackParams iFeedbackValue)
        {
            m_ReactionSelected = true; 

            ReactionImageSize0 = m_ReactionSize;
            ReactionImageSize1 = m_ReactionSize;
            ReactionImageSize2 = m_ReactionSize;
            ReactionImageSize3 = m_ReactionSize;
            ReactionImageSize4 = m_ReactionSize;

            // Stores the enum's numeric value as text, so a value of 3 becomes "3".
            ReactionSelectedId = ((int)iFeedbackValue).ToString();

            // A value outside the five cases leaves every image at normal size while still
            // counting as selected.
            switch(iFeedbackValue)
            {
                case FeedbackParams.FEEDBACK0:
                    ReactionImageSize0 = m_ReactionSelectedSize;
                    break;
                case FeedbackParams.FEEDBACK1:
                    ReactionImageSize1 = m_ReactionSelectedSize;
                    break;
                case FeedbackParams.FEEDBACK2:
                    ReactionImageSize2 = m_ReactionSelectedSize;
                    break;
                case FeedbackParams.FEEDBACK3:
                    ReactionImageSize3 = m_ReactionSelectedSize;
                    break;
                case FeedbackParams.FEEDBACK4:
                    ReactionImageSize4 = m_ReactionSelectedSize;
                    break;
            }

            // All five are notified because any of them may have shrunk or grown.
            OnPropertyChanged("ReactionImageSize0");
            OnPropertyChanged("ReactionImageSize1");
            OnPropertyChanged("ReactionImageSize2");
            OnPropertyChanged("ReactionImageSize3");
            OnPropertyChanged("ReactionImageSize4");
        }

        /// <summary>
        /// Checks both inputs independently so both error messages can show at once; each error
        /// flag is cleared when its check passes.
        /// </summary>
        private void PerformSendButtonPress()
        {
            bool aIsValid = true; 

            if(!m_ReactionSelected)
            {
                ReactionErrorVisible = true;
                aIsValid = false;
            }
            else
            {
                ReactionErrorVisible = false;
            }

            if (string.IsNullOrWhiteSpace(CommentText))
            {
                ReactionCommentErrorVisibile = true;
                aIsValid = false;
            }
            else
            {
                ReactionCommentErrorVisibile = false;
            }

            OnPropertyChanged("ReactionErrorVisible");
            OnPropertyChanged("ReactionCommentErrorVisibile");

            OnPropertyChanged("CommentText");

            // The send is started without awaiting, so this method returns before the request
            // completes.
            if (aIsValid)
            {
                PerformSendFeedbackAsync();
            }
		}

		protected void OnPropertyChanged([CallerMemberName] string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}

/*
 * View model for one report's detail page, keyed by a communication id given at construction. The
 * first time the page appears it requests the details once. The response handler then turns the
 * model into display texts, icons and visibility flags and raises change notifications for each so
 * bindings refresh. The feedback command and the optional auto-open both go through
 * PerformFeedbackButtonPress, which chooses a popup from whether feedback exists and from the
 * state code, and reloads the details after a feedback is sent.
 */
using CoreForms;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class MySegnalationDetailsViewModel : SLModelView
    {
        /// <summary>
        /// Sent as the request parameter and passed to the add-feedback popup.
        /// </summary>
        private string m_CommunicationId;
        /// <summary>
        /// When true, the add-feedback flow starts as soon as details arrive without feedback.
        /// </summary>
        private bool m_OpenFeedbackDialog;

        // MARK: property

        public MySegnalationDetailModel SegnalationDetail
        {
            get;
            private set;
        }

        public string ListTypeImageResource
        {
            get;
            private set;
        }

        public string StateText
        {
            get;
            private set;
        }

        public string RecoveryCodeText
        {
            get;
            private set;
        }

        public string RecoveryTimeText
        {
            get;
            private set;
        }

        public string SenderCompleteNameText
        {
            get;
            private set;
        }
        
        public bool CommunicationTypeVisible
        {
            get;
            private set;
        }

        public bool RecoveryCodeVisible
        {
            get;
            private set;
        }

        public bool RecoveryTimeVisible
        {
            get;
            private set;
        }

        public bool UserPhoneVisible
        {
            get;
            private set;
        }

        public bool UserEmailVisible
        {
            get;
            private set;
        }

        public bool BookingGarbageVisibile
        {
            get;
            private set;
        }

        public bool LotsNumberVisible
        {
            get;
            private set;
        }

        public bool BundleNumberVisible
        {
            get;
            private set;
        }

        public string FeedbackButtonImageResources
        {
            get;
            private set;
        }

        public string FeedbackButtonText
        {
            get;
            private set;
        }

        public string CommunicationTypeText
        {
            get;
            private set;
        }

        public bool ScrollViewEnabled
        {
            get;
            private set;
        }

        public bool DialogVisible
        {
            get;
            private set;
        }


        public Command OnFeedbackButtonPressCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Only stores inputs and sets defaults; the network request waits for OnAppearing.
        /// </summary>
        public MySegnalationDetailsViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, string iCommunicationId, bool iOpenFeedbackDialog, bool iShowCloseButton) : base(iContentPage, iMainFormsPageHelper)
        {
            this.m_CommunicationId = iCommunicationId;
            this.m_OpenFeedbackDialog = iOpenFeedbackDialog;
            this.PageTitle = Strings.MySegnalationsDetailPageTitle;

            this.DialogVisible = false;
            this.ScrollViewEnabled = true;

            // close button
            if (iShowCloseButton)
            {
                this.AddToolbarCloseButton();
            }

            // The command wraps the async method so the button and the auto-open path share one
            // branch logic.
            this.OnFeedbackButtonPressCommand = new Command(async () =>
            {
                await this.PerformFeedbackButtonPress();
            });
        }

        public override void OnAppearing()
        {
            // to broke the loop
            if (this.m_PageAlreadyAppeared)
            {
                return;
            }

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.MY_SEGNALATION_NAME);

            this.m_PageAlreadyAppeared = true;
            
            // request segnalate
            InformationData argsToSend = new InformationData();
            argsToSend.AddParam(ParamsInfo.PK_COMMUNICATION_ID, this.m_CommunicationId);
            // PerformRequestResult casts its argument to MySegnalationDetailResponseResult,
            // matching the type argument given here.
            this.PerformGetAndFillInformation<MySegnalationDetailResponseResult>(CommandType.COMMANDREQUEST.CR_GET_MYSEGNALATION_DETAILS,
                                                                                 argsToSend, true);
        }

        /// <summary>
        /// Runs the base handling first, then derives all display values from the model; values are
        /// set before the notifications at the end, so bindings read them complete.
        /// </summary>
        protected override async void PerformRequestResult<T>(T iResponseResult)
        {
            // standard operations
            base.PerformRequestResult<T>(iResponseResult);
            this.SegnalationDetail = (iResponseResult as MySegnalationDetailResponseResult).data;

            // segnalation items decoration
            this.CommunicationTypeText = MySegnalationsUtils.GetListTypeTitle(this.SegnalationDetail.ListType);
            this.ListTypeImageResource = MySegnalationsUtils.GetListTypeResources(this.SegnalationDetail.ListType);
            this.StateText = MySegnalationsUtils.GetStateTitle(this.SegnalationDetail.State.Id);

            // Without a recovery code the text keeps its previous value, and RecoveryCodeVisible
            // below is false anyway.
            if (this.SegnalationDetail.State.RecoveryCode != null)
            {
                this.RecoveryCodeText = string.Format(Strings.RecoveryCode, this.SegnalationDetail.State.RecoveryCode);
            }

            if (this.SegnalationDetail.State.RecoveryTime != null)
            {
                this.RecoveryTimeText = string.Format(Strings.RecoveryTime, this.SegnalationDetail.State.RecoveryTime);
            }

            this.SenderCompleteNameText = this.SegnalationDetail.Sender.Name + " " + this.SegnalationDetail.Sender.Surname;

            // The type line shows only for "warnings" reports; other list types show nothing
            // there.
            this.CommunicationTypeVisible = (this.SegnalationDetail.ListType == "warnings");
            // State "1" hides recovery data even when present; for example state "2" with code set
            // shows it, state "1" with code set does not.
            this.RecoveryCodeVisible = (this.SegnalationDetail.State.Id != "1") && (this.SegnalationDetail.State.RecoveryCode != null);
            this.RecoveryTimeVisible = (this.SegnalationDetail.State.Id != "1") && (this.SegnalationDetail.State.RecoveryTime != null);
            this.UserPhoneVisible = (this.SegnalationDetail.Sender.Phone != null);
            this.UserEmailVisible = (this.SegnalationDetail.Sender.Email != null);
            this.BookingGarbageVisibile = (this.SegnalationDetail.BookingGarbage != null);
            // Bags and bundles show only on a report that counts some.
            this.LotsNumberVisible = !string.IsNullOrEmpty(this.SegnalationDetail.LotsNumber) && (this.SegnalationDetail.LotsNumber != "0");
            this.BundleNumberVisible = !string.IsNullOrEmpty(this.SegnalationDetail.BundleNumber) && (this.SegnalationDetail.BundleNumber != "0");

            // Existing feedback shows its reaction icon and a "show" label; otherwise an add icon
            // and an "add" label.
            if (this.SegnalationDetail.Feedback != null)
            {
                this.FeedbackButtonImageResources = MySegnalationsUtils.GetReactionResources(this.SegnalationDetail.Feedback.Id);
                this.FeedbackButtonText = Strings.SegnalationsShowFeedbackButtonText;
            }
            else
            {
                this.FeedbackButtonImageResources = ResourceImages.ic_AddFeedback;
                this.FeedbackButtonText = Strings.SegnalationsAddFeedbackButtonText;

                // open it directy
                if(this.m_OpenFeedbackDialog)
                {
                    await this.PerformFeedbackButtonPress();
                }
            }

            // update
            this.OnPropertyChanged("CommunicationTypeText");
            this.OnPropertyChanged("ListTypeImageResource");
            this.OnPropertyChanged("StateText");
            this.OnPropertyChanged("RecoveryCodeText");
            this.OnPropertyChanged("RecoveryTimeText");
            this.OnPropertyChanged("RecoveryCodeVisible");
            this.OnPropertyChanged("RecoveryTimeVisible");
            this.OnPropertyChanged("CommunicationTypeVisible");
            this.OnPropertyChanged("UserPhoneVisible");
            this.OnPropertyChanged("UserEmailVisible");
            this.OnPropertyChanged("SenderCompleteNameText");
            this.OnPropertyChanged("SegnalationDetail");
            this.OnPropertyChanged("FeedbackButtonImageResources");
            this.OnPropertyChanged("FeedbackButtonText");
            this.OnPropertyChanged("BookingGarbageVisibile");
            this.OnPropertyChanged("LotsNumberVisible");
            this.OnPropertyChanged("BundleNumberVisible");
        }

        /// <summary>
        /// Three cases: existing feedback opens a read-only popup; no feedback with state "4", "5"
        /// or "6" opens the add popup; any other state only shows a toast for 5000.
        /// </summary>
        private async Task PerformFeedbackButtonPress()
        {
            if (this.SegnalationDetail.Feedback != null)
            {
                SegnalationFeedbackDetailsPopupPage detailsPopupPage =
                    new SegnalationFeedbackDetailsPopupPage(this.SegnalationDetail.Feedback.Id, this.SegnalationDetail.Feedback.Message);
                
                await this.m_ContentPage.Navigation.PushPopupAsync(detailsPopupPage);
            }
            else
            if (this.SegnalationDetail.State.Id == "4" || this.SegnalationDetail.State.Id == "5" ||
                this.SegnalationDetail.State.Id == "6")
            {
                AddSegnalationFeedbackPopupPage popupPage = new AddSegnalationFeedbackPopupPage(this.m_CommunicationId);

                // The handler runs on each disappearance but acts only when the popup reports
                // success, then shows a success HUD for 2000 and reloads details so the new
                // feedback appears.
                popupPage.Disappearing += async (sender, e) =>
                {
                    if(popupPage.ShowSuccessOnDisappear)
                    {
                        this.m_ProgressHUD.ShowSuccessHUD(Strings.FeedbackSended, 2000);
                        this.ReloadInformationAsync<MySegnalationDetailResponseResult>();
                    }
                };
                
                await this.m_ContentPage.Navigation.PushPopupAsync(popupPage);
            }
            else
            {
                this.m_ProgressHUD.ShowToastHUD(Strings.SegnalationFeedbackNotPossible, 5000);
            }
        }

        /// <summary>
        /// Adds no handling of its own; errors are left entirely to the base class.
        /// </summary>
        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult<T>(iResponseResult);
        }
    }
}

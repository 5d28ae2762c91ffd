/*
 * Read-only row model for one report in a list, filled once from a MySegnalationItemListModel. Ids
 * and dates are copied as given, while list type, state and reaction codes are turned into titles
 * and icon names through MySegnalationsUtils, so rows and the detail page use the same mapping.
 * Nothing changes after construction, so no change notifications are raised.
 */
using CoreForms;
using System.Net.Http;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class MySegnalationViewModel
    {
        // MARK: Properties

        ///
        /// associated id
        ///
        public string CommunicationID
        {
            get;
            private set;
        }

        ///
        /// list type
        ///
        public string ListType
        {
            get;
            private set;
        }

        ///
        /// title of the list type
        ///
        public string TypeText
        {
            get;
            private set;
        }

        ///
        /// title of the state
        ///
        public string StateText
        {
            get;
            private set;
        }

        ///
        /// date
        ///
        public string DateText
        {
            get;
            private set;
        }

        ///
        /// reaction image resource
        ///
        public string ReactionResource
        {
            get;
            private set;
        }

        ///
        /// list type image resource
        ///
        public string TypeImageResource
        {
            get;
            private set;
        }

        ///
        /// true when a feedback was given
        ///
        public bool IsFeedbackReleased
        {
            get;
            private set;
        }

        /// <summary>
        /// Unknown codes fall back to the defaults in MySegnalationsUtils, for example an
        /// unrecognized state shows the state "7" title.
        /// </summary>
        public MySegnalationViewModel(MySegnalationItemListModel iItem)
        {
            this.CommunicationID = iItem.IdCommunication;
            this.ListType = iItem.ListType;
            this.TypeText = MySegnalationsUtils.GetListTypeTitle(iItem.ListType);
            this.StateText = MySegnalationsUtils.GetStateTitle(iItem.IdState);
            this.DateText = iItem.Date;
            // Copied as a flag; the reaction icon below is derived from Smile regardless of this
            // value.
            this.IsFeedbackReleased = iItem.Feedback;
            this.ReactionResource = MySegnalationsUtils.GetReactionResources(iItem.Smile);
            this.TypeImageResource = MySegnalationsUtils.GetListTypeResources(iItem.ListType);
        }
    }
}

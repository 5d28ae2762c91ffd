/*
 * Plain data classes that the detail response is read into: MySegnalationDetailResponseResult adds
 * a data member holding one MySegnalationDetailModel to the shared CoreForms.ResponseResult. The
 * model combines sender, state, garbage list, feedback and booking sub-objects, and every leaf
 * value is a string, even ids and counts. MySegnalationDetailsViewModel reads these strings and
 * decides from them what to show.
 */
using System.Collections.ObjectModel;
using System.Net.Http;

namespace Norratia.Forms
{
    ///
    /// model for segnalation detail response item
    ///
    public class MySegnalationDetailResponseResult : CoreForms.ResponseResult
    {
        /// <summary>
        /// The detail payload; MySegnalationDetailsViewModel casts the response to this class and
        /// reads this member first.
        /// </summary>
        public MySegnalationDetailModel data
        {
            get;
            set;
        }

        public MySegnalationDetailResponseResult()
        {
        }
    }

    public class CommunicationSenderDataModel
    {
        public string Name
        {
            get;
            set;
        }

        public string Surname
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text exactly as received; nothing here parses it into a date.
        /// </summary>
        public string SendingTime
        {
            get;
            set;
        }

        public string LastUpdate
        {
            get;
            set;
        }
    }

    public class CommunicationState
    {
        /// <summary>
        /// State code as a string; the view model compares it with "1", "4", "5" and "6", and
        /// MySegnalationsUtils maps "0" to "7" to titles.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// A null value hides the recovery code in the detail page.
        /// </summary>
        public string RecoveryCode
        {
            get;
            set;
        }

        public string RecoveryTime
        {
            get;
            set;
        }
    }

    public class CommunicationGarbage
    {
        public string Description
        {
            get;
            set;
        }

        public string Image
        {
            get;
            set;
        }
    }

    public class CommunicationFeedback
    {
        /// <summary>
        /// Reaction code, mapped to an icon by MySegnalationsUtils.GetReactionResources.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }
    }

    public class BookingGarbage
    {
        public string Icon
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }
    }

    public class MySegnalationDetailModel
    {
        public string IdCommunication
        {
            get;
            set;
        }

        public string ListType
        {
            get;
            set;
        }

        public CommunicationSenderDataModel Sender
        {
            get;
            set;
        }

        public CommunicationState State
        {
            get;
            set;
        }

        public string ComTypeSelected
        {
            get;
            set;
        }

        public ObservableCollection<CommunicationGarbage> Garbages
        {
            get;
            set;
        }

        /// <summary>
        /// Numeric count kept as a string; null, empty or "0" hides it in the detail page.
        /// </summary>
        public string LotsNumber
        {
            get;
            set;
        }

        public string BundleNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Null means no feedback has been given yet, which switches the detail page to its
        /// add-feedback button.
        /// </summary>
        public CommunicationFeedback Feedback
        {
            get;
            set;
        }

        /// <summary>
        /// Null hides the booking section in the detail page.
        /// </summary>
        public BookingGarbage BookingGarbage
        {
            get;
            set;
        }

    }
}

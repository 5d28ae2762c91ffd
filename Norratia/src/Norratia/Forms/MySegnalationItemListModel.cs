/*
 * Holds one reported communication in the user's list, with its id, list type, state, smile, date
 * and feedback flag.
 */
using Norratia.Forms;

namespace Norratia.Forms
{
    public class MySegnalationItemListModel
    {
        public string IdCommunication { get; set; }

        public string ListType { get; set; }

        public string IdState { get; set; }

        public string Smile { get; set; }

        public string Date { get; set; }

        public bool Feedback { get; set; }
    }
}

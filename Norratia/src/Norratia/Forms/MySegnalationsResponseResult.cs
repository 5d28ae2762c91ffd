/*
 * Shapes the reports response: a lowercase data property wraps an observable collection of list
 * items, which the list view model reads.
 */
using System.Collections.ObjectModel;
using Norratia.Forms;

namespace Norratia.Forms
{
    public class MySegnalationsListModel
    {
        public ObservableCollection<MySegnalationItemListModel> CommunicationsList { get; set; }
    }

    public class MySegnalationsResponseResult : CoreForms.ResponseResult
    {
        public MySegnalationsListModel data { get; set; }
    }
}

using System.Collections.ObjectModel;

namespace Norratia.Forms
{
    /// <summary>
    /// One week of the calendar: its heading and its rows in order.
    /// </summary>
    public class GarbagesCalendarListModel
    {
        public string Head { get; set; }
        public ObservableCollection<GarbagesCanledarListItemData> DaysSequential { get; set; }
    }
}

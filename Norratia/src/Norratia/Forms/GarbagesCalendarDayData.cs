using System.Collections.Generic;
using System.Linq;

namespace Norratia.Forms
{
    /// <summary>
    /// One day of the monthly calendar with the collections on it; SqlDate ("yyyy-MM-dd") opens
    /// the day page.
    /// </summary>
    public class GarbagesCalendarDayData
    {
        public string SqlDate { get; set; }
        public string DayName { get; set; }
        public string DayNumber { get; set; }
        public List<GarbagesCalendarPreviewData> GarbageList { get; set; }

        public bool GarbageListIsEmpty
        {
            get { return GarbageList == null || GarbageList.Count == 0; }
        }

        /// <summary>
        /// The titles of the day's collections, e.g. "Carta, Vetro".
        /// </summary>
        public string GarbagesText
        {
            get { return GarbageListIsEmpty ? string.Empty : string.Join(", ", GarbageList.Select(g => g.Title)); }
        }
    }
}

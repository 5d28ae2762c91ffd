using System.Collections.Generic;
using CoreForms;

namespace Norratia.Forms
{
    /// <summary>
    /// A waste type whose collection can be booked, with its next date.
    /// </summary>
    public class GarbageBookingItemModel
    {
        public int GarbageId { get; set; }
        public string Icon { get; set; }
        public string Name { get; set; }
        public string NextTime { get; set; }
        public bool BookingAvailable { get; set; }
        public bool IsReserved { get; set; }
    }

    /// <summary>
    /// One group of the list: the bookable types first, then the others.
    /// </summary>
    public class GarbageBookingListModel
    {
        public List<GarbageBookingItemModel> BookingGarbageTypeList { get; set; }
    }

    public class GarbageBookingListResponseResult : ResponseResult
    {
        public List<GarbageBookingListModel> data { get; set; }
    }
}

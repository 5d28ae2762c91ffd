/*
 * A list of booking items that is itself one titled group, and BookingGarbages returns that same
 * instance.
 */
using System.Collections.Generic;

namespace Norratia.Forms
{
	public class BookingGarbageElementViewModel : List<GarbageBookingItemModel>
	{
		public string Heading { get; set; }

		public List<GarbageBookingItemModel> BookingGarbages
		{
			get { return this; }
		}

		public BookingGarbageElementViewModel() : base()
		{

		}
    }
}

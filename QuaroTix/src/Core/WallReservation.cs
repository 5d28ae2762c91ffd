/*
 * One booking on a wall item, with the buyer's contact data and booking time as strings; ToString
 * leaves out VoidListItem.
 */
namespace Core
{
    public class WallReservation
    {
        public int Id {get;set;}
        public string Buyer {get;set;}
        public string Email {get;set;}
        public string Phone {get;set;}
        public string BookingTime {get;set;}
        public bool VoidListItem {get;set;}


        public override string ToString ()
        {
            return string.Format ("[WallReservation: Id={0}, Buyer={1}, Email={2}, Phone={3}, BookingTime={4}]", Id, Buyer, Email, Phone, BookingTime);
        }

    }
}

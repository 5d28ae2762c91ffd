/*
 * Request body for booking a wall item: the item id plus the buyer's name, email and phone under
 * lowercase keys. The constructor copies the four values without checks.
 */
using Newtonsoft.Json;

namespace Core
{
    public class SendWallReservationData
    {
        [JsonProperty(PropertyName ="id" )]
        public int id {get;set;}
        [JsonProperty(PropertyName ="buyer" )]
        public string buyer {get;set;}
        [JsonProperty(PropertyName ="email" )]
        public string email {get;set;}
        [JsonProperty(PropertyName ="phone" )]
        public string phone {get;set;}

        public SendWallReservationData (int i_Id, string i_Buyer, string i_Email, string i_Phone)
        {
            id = i_Id;
            buyer = i_Buyer;
            email = i_Email;
            phone = i_Phone;
        }
    }
}

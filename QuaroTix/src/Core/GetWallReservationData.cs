/*
 * Paged request for the reservations of one wall item, sending the item's id under the key idPost.
 */
using Newtonsoft.Json;

namespace Core
{
    public class GetWallReservationData : PagingData
    {
        [JsonProperty(PropertyName ="idPost")]
        public int id {get;set;}
        
        public GetWallReservationData (int i_Page, int i_Limit, int i_Id)
            : base(i_Page, i_Limit)
        {
            id = i_Id;
        }
    }
}

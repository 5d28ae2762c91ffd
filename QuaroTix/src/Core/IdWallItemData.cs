/*
 * Request body carrying a single wall item id under the key id.
 */
using Newtonsoft.Json;

namespace Core
{
    public class IdWallItemData
    {
        [JsonProperty(PropertyName = "id")]
        public int id {get;set;}
        
        public IdWallItemData (int i_Id)
        {
            id = i_Id;
        }
    }
}

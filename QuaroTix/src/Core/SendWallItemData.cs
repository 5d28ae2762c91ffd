/*
 * Request body for posting a new wall item, with each property mapped to the JSON key above it;
 * the picture goes out as img_upload. The constructor sets every string to empty and idCategory to
 * 0, so an unfilled field is sent as an empty value rather than null.
 */
using Newtonsoft.Json;

namespace Core
{
    public class SendWallItemData
    {
        [JsonProperty(PropertyName ="name" )]
        public string name { get; set;}

        [JsonProperty(PropertyName ="surname" )]
        public string surname { get; set;}

        [JsonProperty(PropertyName ="tel" )]
        public string tel { get; set;}

        [JsonProperty(PropertyName ="email" )]
        public string email { get; set;}

        [JsonProperty(PropertyName ="address" )]
        public string address { get; set;}

        [JsonProperty(PropertyName ="city" )]
        public string city { get; set;}

        [JsonProperty(PropertyName ="title" )]
        public string title { get; set;}

        [JsonProperty(PropertyName ="description" )]
        public string description { get; set;}

        [JsonProperty(PropertyName ="idCategory" )]
        public int idCategory { get; set;}

        [JsonProperty(PropertyName ="img_upload" )]
        public string picture { get; set;}

        /// <summary>
        /// Latitude and longitude are typed as strings, so numeric coordinates must be converted
        /// before they are assigned.
        /// </summary>
        [JsonProperty(PropertyName ="latitude" )]
        public string latitude { get; set;}
        
        [JsonProperty(PropertyName ="longitude" )]
        public string longitude { get; set;}
    
        public SendWallItemData()
        {
            name = "";
            surname = "";
            tel = "";
            email = "";
            address = "";
            city = "";
            title = "";
            description = "";
            idCategory = 0;
            picture = "";
            latitude = "";
            longitude = "";
        }
    }
}

 /*
  * Request body for a paged wall item list: adds a category filter, the user's position and a
  * search radius to PagingData's page and limit. Only idCategory has an explicit JSON key; the
  * other three use their property names.
  */
 using Newtonsoft.Json;

namespace Core
{
    public class GetAllWallItemsData : PagingData
    {
        [JsonProperty(PropertyName ="idCategory")]
        public int idCategory { get; set; } 

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float MaxRay { get; set; }
        
        public GetAllWallItemsData (int i_Page, int i_Limit, int i_IdCategory, double iLatitude, double iLongitude, float iMaxDistance)
            : base(i_Page, i_Limit)
        {
            idCategory = i_IdCategory;
            Latitude = iLatitude;
            Longitude = iLongitude;
            MaxRay = iMaxDistance;
        }
    }
}

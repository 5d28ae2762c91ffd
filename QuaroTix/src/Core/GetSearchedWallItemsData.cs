 /*
  * Search variant of the wall item list request. It adds a keyWord key to the paging, category,
  * position and radius fields of its base.
  */
 using Newtonsoft.Json;

namespace Core
{
    public class GetSearchedWallItemsData : GetAllWallItemsData
    {
        [JsonProperty(PropertyName = "keyWord")]
        public string keyWord { get; set;}

        public GetSearchedWallItemsData (int i_Page, int i_Limit, string i_KeyWord, int i_IdCategory, 
                                         double iLatitude, double iLongitude, float iMaxDistance)
            : base(i_Page, i_Limit, i_IdCategory, iLatitude, iLongitude, iMaxDistance)
        {
            keyWord = i_KeyWord;
        }
    }
}

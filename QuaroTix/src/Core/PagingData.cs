 /*
  * Base request body for paged calls, serialised as page and limit; the wall request types extend
  * it with their own filters.
  */
 using Newtonsoft.Json;

namespace Core
{
    public class PagingData
    {
        [JsonProperty (PropertyName = "page")]
        public int page {get;set;}

        [JsonProperty (PropertyName = "limit")]
        public int limit {get;set;}

        public PagingData (int i_Page, int i_Limit)
        {
            page = i_Page;
            limit = i_Limit;
        }
    }
}

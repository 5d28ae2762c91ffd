/*
 * Response holding a page of the user's own wall items from the Data array, as entries that add
 * status and expiry data.
 */
using System.Collections.Generic;

using Core;
using Newtonsoft.Json;

namespace Core
{
    public class WallMyItemListParsed : Parsed
    {
        [JsonProperty(PropertyName = "Data")]
        public List<WallMyListItem> MyWallList {get;set;}

        public override string ToString ()
        {
            return string.Format ("[WallMyItemListParsed: MyWallList={0}]", MyWallList);
        }
    }
}

/*
 * Response whose Data array is read into FormDataList as FormAnswer entries. ToString prints the
 * list's type name, not its items.
 */
using System.Collections.Generic;

using Core;
using Newtonsoft.Json;

namespace Core
{
    public class WallCategoryListParsed : Parsed
    {
        [JsonProperty(PropertyName = "Data")]
        public List<FormAnswer> FormDataList {get;set;}

        public override string ToString ()
        {
            return string.Format ("[WallCategoryListParsed: FormDataList={0}]", FormDataList);
        }
    }
}

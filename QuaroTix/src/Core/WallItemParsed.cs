/*
 * Response for a single wall item, read from its Data object into WallItem.
 */
using Core;
using Newtonsoft.Json;

namespace Core
{
    public class WallItemParsed : Parsed
    {
        [JsonProperty(PropertyName = "Data")]
        public WallItem WallItem { get; set; }

        public override string ToString ()
        {
            return string.Format ("[WallItemParsed: WallItem={0}]", WallItem);
        }
    }
}

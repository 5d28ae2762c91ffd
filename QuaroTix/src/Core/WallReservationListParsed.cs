/*
 * Response reading its Data array into a list of WallReservation; ToString prints the list's type
 * name rather than its contents.
 */
using System.Collections.Generic;

using Core;
using Newtonsoft.Json;

namespace Core
{
    public class WallReservationListParsed : Parsed
    {
        [JsonProperty(PropertyName = "Data")]
        public List<WallReservation> ReservationList { get; set; }

        public override string ToString ()
        {
            return string.Format ("[WallReservationListParsed: ReservationList={0}]", ReservationList);
        }
    }
}

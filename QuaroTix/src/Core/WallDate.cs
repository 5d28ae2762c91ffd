/*
 * Day and time of a wall item's insertion, kept as two separate strings.
 */
namespace Core
{
    public class WallDate
    {
        public string WDay {get; set;}
        public string WTime {get; set;}

        public override string ToString ()
        {
            return string.Format ("[WallDate: WDay={0}, WTime={1}]", WDay, WTime);
        }
    }
}

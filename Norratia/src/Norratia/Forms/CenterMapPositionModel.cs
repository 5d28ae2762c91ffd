namespace Norratia.Forms
{
    /// <summary>
    /// Where a map centres: the point, the radius shown around it, and the zoom level.
    /// </summary>
    public class CenterMapPositionModel
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int DistanceInMeters { get; set; }
        public int DistanceInZoomLevel { get; set; }
    }
}

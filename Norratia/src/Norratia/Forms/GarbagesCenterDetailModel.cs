/*
 * Plain data for one garbage center, read as GarbagesCenterDetailResponseResult.data.
 * GarbageCenterDetailViewModel uses its coordinates, title and description for the map pin.
 */
namespace Norratia.Forms
{
    public class GarbagesCenterDetailModel
    {
        public string CenterId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Distance { get; set; }

        public GarbagesCenterDetailModel() { }
    }
}

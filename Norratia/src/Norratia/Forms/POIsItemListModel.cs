/*
 * A map point of interest. IsPoiWithGarbageType is true whenever GarbageTypeId is non-null, even
 * if it is an empty string.
 */
namespace Norratia.Forms
{
	public class POIsItemListModel
	{
		public string PoiType { get; set; }
		public double Longitude { get; set; }
		public double Latitude { get; set; }
		public string Icon { get; set; }
		public string Description { get; set; }
		public string Title { get; set; }
		public string GarbageTypeId { get; set; }
		public bool IsSelected { get; set; }

		public bool IsPoiWithGarbageType { get { return GarbageTypeId != null; } }

		public POIsItemListModel()
		{
		}
	}
}

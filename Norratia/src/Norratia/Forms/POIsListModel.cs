using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Norratia.Forms
{
    /// <summary>
    /// The points to draw and, for unfiltered requests, the point types to filter by.
    /// </summary>
    public class POIsListModel
    {
        public ObservableCollection<POIsItemListModel> Pois { get; set; }
        public ObservableCollection<POIsItemListModel> PoiTypes { get; set; }
    }

    /// <summary>
    /// The points gathered in one tapped cluster.
    /// </summary>
    public class ClusterPOIListResponseResult : CoreForms.ResponseResult
    {
        public List<POIsItemListModel> data { get; set; }
    }
}

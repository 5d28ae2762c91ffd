/*
 * Response type that adds a data collection of PoiModel items to CoreForms.ResponseResult.
 */
using System.Collections.ObjectModel;

namespace Norratia.Forms
{
    public class CarsParkingListResponseResult : CoreForms.ResponseResult
    {
        public ObservableCollection<PoiModel> data { get; set; }

        public CarsParkingListResponseResult()
        {
        }
    }
 
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using CoreForms;

namespace Norratia.Forms
{
    /// <summary>
    /// A recycling symbol and the waste types it points to.
    /// </summary>
    public class GarbageSymbolModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public List<int> GarbageTypeList { get; set; } = new List<int>();
    }

    public class GarbageSymbolsListResponseResult : ResponseResult
    {
        public ObservableCollection<GarbageSymbolModel> data { get; set; }
    }
}

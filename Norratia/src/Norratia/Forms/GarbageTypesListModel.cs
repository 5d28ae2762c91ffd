/*
 * Payload of GarbageTypesListResponseResult, holding the types shown in the list.
 */
using System.Collections.ObjectModel;

namespace Norratia.Forms
{
    public class GarbageTypesListModel
    {
        public ObservableCollection<GarbageTypesItemListModel> GarbageTypeList { get; set; }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using CoreForms;

namespace Norratia.Forms
{
    /// <summary>
    /// A product found by barcode. The lists start empty, so a model not yet loaded binds without
    /// nulls.
    /// </summary>
    public class GarbageProductDetailsModel
    {
        public string Id { get; set; }
        public string BarCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImgUrl { get; set; }
        public string NoCachedImgUrl { get; set; }

        /// <summary>
        /// Rating from 1 to 5.
        /// </summary>
        public int EcoRate { get; set; }

        public List<string> AllergenList { get; set; } = new List<string>();
        public List<string> ThingFreeList { get; set; } = new List<string>();
        public string StoreUrl { get; set; }
        public string StoreLabel { get; set; }

        /// <summary>
        /// The package parts, each with the waste types it goes into.
        /// </summary>
        public ObservableCollection<GarbageProductDetailsPackageComponentData> PackageComponents { get; set; } = new ObservableCollection<GarbageProductDetailsPackageComponentData>();
    }

    public class GarbageProductDetailsPackageComponentData
    {
        public string Title { get; set; }
        public List<GarbageProductDetailsPreviewItem> GarbageTypePreviewList { get; set; } = new List<GarbageProductDetailsPreviewItem>();
    }

    /// <summary>
    /// One waste type a package part goes into; Id opens its details page.
    /// </summary>
    public class GarbageProductDetailsPreviewItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// Wrapper whose Data property holds the product found.
    /// </summary>
    public class GarbageProductDetailsResponseResult : ResponseResult
    {
        public GarbageProductDetailsModel Data { get; set; }
    }
}

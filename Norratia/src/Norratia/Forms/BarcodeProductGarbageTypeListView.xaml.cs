/*
 * Turns a bound collection of garbage type package components into a stacked list of views.
 * Assigning GarbageTypes runs the property-changed callback, which adds to WrapperStackLayout a
 * section header for each component, followed by one info template for each of that component's
 * preview items. The layout is built only when the property is assigned; the callback does not
 * react to later changes inside the collection.
 */
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Norratia.Forms
{
    // Items list-view container that houses all the different garbage type templates and section headers that were created from the backend data structures.
    public partial class BarcodeProductGarbageTypeListView : ContentView
    {
        public static readonly BindableProperty GarbageTypesProperty = BindableProperty.Create(
            "GarbageTypes",
            typeof(ObservableCollection<GarbageProductDetailsPackageComponentData>),
            typeof(BarcodeProductGarbageTypeListView),
            null,
            BindingMode.TwoWay,
            null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {

                if (bindable != null)
                {
                    if (newValue != null)
                    {
                        var pageBindable = (BarcodeProductGarbageTypeListView)bindable;

                        var garbageTypesPackage = (ObservableCollection<GarbageProductDetailsPackageComponentData>)newValue;

                        // A null or empty collection adds no views.
                        if (garbageTypesPackage.Count > 0)
                        {
                            // Iterate through found backend data structures, populating the visual template containers
                            foreach (var componentData in garbageTypesPackage)
                            {
                                // Order is header, then its rows: two components holding 3 and 1
                                // preview items add 6 children, namely header, 3 rows, header, 1
                                // row.
                                var titleView = new SectionHeaderContentView(componentData.Title);
                                pageBindable.WrapperStackLayout.Children.Add(titleView);

                                foreach (var previewItem in componentData.GarbageTypePreviewList)
                                {
                                    // Each template sends the preview item's Id through
                                    // MessagingCenter when tapped.
                                    var typeInfoView = new GarbageTypeInfoTemplate(previewItem);
                                    pageBindable.WrapperStackLayout.Children.Add(typeInfoView);
                                }
                            }
                        }
                    }
                }
            });

        public ObservableCollection<GarbageProductDetailsPackageComponentData> GarbageTypes
        {
            get { return (ObservableCollection<GarbageProductDetailsPackageComponentData>)GetValue(GarbageTypesProperty); }
            set { SetValue(GarbageTypesProperty, value); }
        }

        /// <summary>
        /// InitializeComponent loads the XAML layout, including the WrapperStackLayout that the
        /// callback adds children to.
        /// </summary>
        public BarcodeProductGarbageTypeListView()
        {
            InitializeComponent();
        }
    }
}

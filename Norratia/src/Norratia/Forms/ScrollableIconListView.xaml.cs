using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    // Wrapper items list-control that displays manually created garbage types as icon labels in the mainpage
    public partial class ScrollableIconListView : ContentView
    {
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
            "Items",
            typeof(ObservableCollection<SLScrollableItemModel>),
            typeof(ScrollableIconListView),
            null,
            BindingMode.TwoWay,
            null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {

                if (bindable != null)
                {
                    // Views are built only when a new collection instance is assigned. Later adds
                    // or removes on the current collection do not change the row.
                    if (newValue != null)
                    {
                        var stackLayout = (bindable as ScrollableIconListView).StackLayout;

                        var itemModels = newValue as ObservableCollection<SLScrollableItemModel>;


                        // One icon template per model, added in collection order. Children
                        // from an earlier assignment are removed first.
                        stackLayout.Children.Clear();

                        if (itemModels.Count > 0)
                        {
                            foreach (var itemModel in itemModels)
                            {
                                // Assign models to individual templates
                                var template = new ScrollableIconItemTemplate(itemModel);

                                // Add templates to the layout for visual display
                                stackLayout.Children.Add(template);
                            }
                        }
                    }
                }
            });

        public ObservableCollection<SLScrollableItemModel> Items
        {
            get { return (ObservableCollection<SLScrollableItemModel>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public ScrollableIconListView()
        {
            InitializeComponent();
        }        
    }
}

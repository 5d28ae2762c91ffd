using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    // Item preview representation of a garbage types - used to create visual representation of icons in a repeatable fashion in list-view container
    public partial class ScrollableIconItemTemplate : ContentView
    {
        public ScrollableIconItemTemplate(SLScrollableItemModel iItemViewModel)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this model, set once at construction.
            this.BindingContext = iItemViewModel;
        }
    }
}

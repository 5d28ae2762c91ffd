/*
 * Item view whose constructor only builds the components declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class GarbagesOnMapListItemTemplate : ContentView
	{

        public GarbagesOnMapListItemTemplate()
		{
            InitializeComponent();
        }
	}
}

/*
 * Code-behind for a XAML content page whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class Norratia_FormsPage : ContentPage
    {
        public Norratia_FormsPage()
        {
            InitializeComponent();
        }
    }
}

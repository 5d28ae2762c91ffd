using Xamarin.Forms;

namespace Norratia.Forms
{
    /// <summary>
    /// The product picture, full size, shown modally over the details page.
    /// </summary>
    public partial class BarcodeProductImagePage : ContentPage
    {
        public string ImageUrl { get; private set; }

        public Command CloseCommand { get; private set; }

        public BarcodeProductImagePage(string iImageUrl)
        {
            InitializeComponent();
            ImageUrl = iImageUrl;
            CloseCommand = new Command(async () => await Navigation.PopModalAsync());
            BindingContext = this;
        }
    }
}

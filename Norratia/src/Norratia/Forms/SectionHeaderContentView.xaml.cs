/*
 * Header view whose title label is set from the constructor argument.
 */
using Microcharts;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class SectionHeaderContentView : ContentView
    {
        public SectionHeaderContentView(string iTitle)
        {
            InitializeComponent();

            TitleLabel.Text = iTitle;
        }
    }
}

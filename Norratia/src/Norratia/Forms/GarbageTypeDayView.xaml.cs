/*
 * Displays the given text by binding to a new GarbageTypeDayModelView, exposed publicly through
 * ModelView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class GarbageTypeDayView : ContentView
	{
        public GarbageTypeDayModelView ModelView;

		public GarbageTypeDayView (string iText)
		{
			InitializeComponent ();
            ModelView = new GarbageTypeDayModelView();
            ModelView.LabelText = iText;
			BindingContext = ModelView;
        }
	}
}

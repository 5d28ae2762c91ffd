/*
 * Displays one communication garbage item by binding to a view model built from its description
 * and image.
 */
using CoreForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class MySegnalationGarbageView : ContentView
	{
		public MySegnalationGarbageView(CommunicationGarbage iGarbage)
		{
			InitializeComponent();
            BindingContext = new MySEgnalationGarbageViewModel(iGarbage.Description, iGarbage.Image);
		}
	}
}

/*
 * Creates the map model view for the XAML map, makes it the binding context and forwards each
 * OnAppearing call to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CoreForms;

namespace Norratia.Forms
{
	public partial class SLMapContentPage : ContentPage
	{
		SLMapModelView m_ModelView;

		public SLMapContentPage (IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent ();

			m_ModelView = new SLMapModelView (this, iMainFormsPageHelper, SLMap);

			this.BindingContext = m_ModelView;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			m_ModelView.OnAppearing ();
		}
	}
}

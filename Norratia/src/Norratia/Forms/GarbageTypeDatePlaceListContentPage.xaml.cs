using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class GarbageTypeDatePlaceListContentPage : ContentPage
    {
        //  ************* Fields Begin
        private GarbageTypeDatePlaceListModelView m_ViewModel;
		//  ************* Fields End

		//  ************* Properties Begin
		//  ************* Properties End

		//  ************* Public Begin
		public GarbageTypeDatePlaceListContentPage(IMainFormsPageHelper iMainFormsPageHelper, int iGarbageId)
        {
            // SLListView comes from the XAML and is only set once InitializeComponent has run, so
            // the view model is created afterwards.
            InitializeComponent();

            m_ViewModel = new GarbageTypeDatePlaceListModelView (this, iMainFormsPageHelper, SLListView, iGarbageId);
            
            BindingContext = m_ViewModel;
        }
		//  ************* Public End

		//  ************* Protected Begin
        protected override void OnAppearing()
        {
			base.OnAppearing();

            // Loading happens in the view model when the page first appears, not in the
            // constructor.
            m_ViewModel.OnAppearing();		
        }
		//  ************* Protected End

		//  ************* Private Begin 
		//  ************* Private End
	}
}

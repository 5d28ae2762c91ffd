/*
 * One tutorial step page whose view model is given this page, the carousel holding it and its step
 * number, then set as the binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;

namespace Norratia.Forms
{
	public partial class TutorialCarouselItemPage : ContentPage
	{
		private TutorialCarouselItemViewModel m_ViewModel;

		public TutorialCarouselItemPage(IMainFormsPageHelper iMainFormsPAgeHelper, TutorialCarouselNativePage iCarouselPage, 
		                                int iTutorialPageNumber)
		{
			InitializeComponent();
            m_ViewModel = new TutorialCarouselItemViewModel(this, iCarouselPage, iMainFormsPAgeHelper, iTutorialPageNumber);
			this.BindingContext = m_ViewModel;
		}
	}
}

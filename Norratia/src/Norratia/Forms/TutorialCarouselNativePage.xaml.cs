/*
 * A carousel of four tutorial pages numbered 1 to 4, each built with a reference back to this
 * carousel; NextPage and PrevPage move one page at a time and stop at either end.
 */
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
	public partial class TutorialCarouselNativePage : CarouselPage
	{
		private int m_CurrentPage = 0;

		public TutorialCarouselNativePage(IMainFormsPageHelper iMainFormsPageHelper)
		{
			InitializeComponent();

			TutorialCarouselItemPage page1 = new TutorialCarouselItemPage(iMainFormsPageHelper, this, 1);
			TutorialCarouselItemPage page2 = new TutorialCarouselItemPage(iMainFormsPageHelper, this, 2);
			TutorialCarouselItemPage page3 = new TutorialCarouselItemPage(iMainFormsPageHelper, this, 3);
			TutorialCarouselItemPage page4 = new TutorialCarouselItemPage(iMainFormsPageHelper, this, 4);

			Children.Add(page1);
			Children.Add(page2);
			Children.Add(page3);
			Children.Add(page4);
		}

		public void NextPage()
		{
			// The index is re-read from CurrentPage on every call because swiping can also change
			// the page, so the field only holds a working value.
			m_CurrentPage = this.Children.IndexOf(this.CurrentPage);
			// With four pages the last index is 3: from index 1 this moves to 2, and at 3 nothing
			// happens.
			if (m_CurrentPage < this.Children.Count - 1)
			{
				m_CurrentPage++;
				this.CurrentPage = this.Children[m_CurrentPage];
			}
		}

		public void PrevPage()
		{
			m_CurrentPage = this.Children.IndexOf(this.CurrentPage);
			if (m_CurrentPage > 0)
			{
				m_CurrentPage--;
				this.CurrentPage = this.Children[m_CurrentPage];
			}
		}
	}
}

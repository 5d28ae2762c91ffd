/*
 * Builds one page of a four-page tutorial carousel. Its text, button label and the choice of what
 * Next does are all fixed in the constructor from the page number. Next and Prev ask the carousel
 * page to move. Skip, and Next on the last page, both end in CompleteTutorial.
 */
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
	/// <summary>
	/// One tutorial page (1 to 4): its text and the buttons moving through the carousel. Skipping,
	/// or going on from the last page, marks the tutorial completed and closes it.
	/// </summary>
	public class TutorialCarouselItemViewModel : SLModelView
	{
		/// <summary>
		/// The carousel that NextCommand and PrevCommand move. It is set once and shared by the
		/// closures below.
		/// </summary>
		TutorialCarouselNativePage m_CarouselPage;

		public string Text { get; private set; }
		public bool PrevButtonIsVisible { get; private set; }
		public string NextButtonText { get; private set; }

		public Command NextCommand { get; private set; }
		public Command PrevCommand { get; private set; }
		public Command SkipCommand { get; private set; }

		public TutorialCarouselItemViewModel(ContentPage iContentPage, TutorialCarouselNativePage iCarouselPage, IMainFormsPageHelper iMainFormsPageHelper, int iTutorialPageNumber)
			: base(iContentPage, iMainFormsPageHelper)
		{
			m_CarouselPage = iCarouselPage;
			IsBusy = false;

			string[] lTexts = { Strings.TutorialPage1Text, Strings.TutorialPage2Text, Strings.TutorialPage3Text, Strings.TutorialPage4Text };
			// Page numbers are 1-based. A number outside 1 to 4 throws IndexOutOfRangeException
			// here.
			Text = lTexts[iTutorialPageNumber - 1];
			PrevButtonIsVisible = iTutorialPageNumber > 1;
			// For example, page 4 gives lLastPage true, so the button reads Close and Next
			// completes the tutorial. Page 1 hides Prev. The flag is captured by the NextCommand
			// closure and does not change later.
			bool lLastPage = iTutorialPageNumber == lTexts.Length;
			NextButtonText = lLastPage ? Strings.Close : Strings.NextButton;

			NextCommand = new Command(() =>
			{
				if (lLastPage)
					CompleteTutorial();
				else
					m_CarouselPage.NextPage();
			});
			PrevCommand = new Command(() => m_CarouselPage.PrevPage());
			SkipCommand = new Command(CompleteTutorial);
		}

		/// <summary>
		/// Left empty because each page's content is fixed at construction, so appearing starts no
		/// request.
		/// </summary>
		public override void OnAppearing()
		{
		}

		/// <summary>
		/// It is async void, so the commands fire it without waiting for it. The reply to the save
		/// is not inspected, and the page closes after the call returns whatever the server
		/// answered.
		/// </summary>
		async void CompleteTutorial()
		{
			InformationData lInfoData = new InformationData();
			lInfoData.AddParam(ParamsInfo.PK_TUTORIAL_COMPLETED, true);
			await FrontController.Instance.Execute<ResponseResult>(CommandType.COMMANDREQUEST.CR_SET_EDIT_USERINFORMATIONS, lInfoData);
			m_MainFormsPageHelper.ClosePage(null);
		}
	}
}

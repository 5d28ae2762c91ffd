/*
 * Walks the shared phone through the first configuration and the home screen, and checks the
 * screen dumps it returns as text. It then opens every Forms page by its numeric id. Configuration
 * runs once for the whole collection, and the other tests start from Home, which reaches a
 * configured home screen whatever ran before. Assertions match fragments of the dump: a leading
 * "== Name" line for the activity and indexed "[n]" rows for lists.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The app's start: a new user configures it, walks the tutorial and reaches the home screen; the Forms pages each
	/// id opens; the help page.
	/// </summary>
	[Collection("Phone")]
	public class StartJobsTests
	{
		readonly PhoneFixture m_Phone;

		public StartJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		[Fact]
		public void FirstConfiguration_TownZoneAndCategory_LeadHome()
		{
			// Configure returns the saved list, so if another test configured first, this one
			// still sees the screens of that single run.
			var screens = m_Phone.Configure();

			// Indexes follow the fixture's steps: 0 is before any step, 2 after typing the search,
			// 3 after picking the town, 4 after NextButton and 5 after picking the category.
			Assert.StartsWith("== ConfigurationLandingPageActivity", screens[0]);
			Assert.Contains("ConfigCityListPage", screens[2]);
			Assert.Contains("[0] Valmora", screens[2]);
			Assert.StartsWith("== ChooseCityOnMapActivity", screens[3]);
			Assert.Contains("headerText TextView \"Valmora → Centro\"", screens[4]);
			Assert.Contains("[1] Shops and offices", screens[4]);
			Assert.Contains("txtHeader TextView \"Valmora → Centro → Shops and offices\"", screens[5]);
			// Home opens the tutorial until it has been walked to its end.
			Assert.Contains("TutorialCarouselItemPage", screens[9]);
			// Screen 12 follows the third PROCEDI; the last step, Chiudi, gives the home screen.
			Assert.Contains("Button \"Chiudi\"", screens[12]);
			Assert.StartsWith("== HomeMainActivity", screens.Last());
			// The first home shows the first eco advice (they are shown one after another, once each).
			Assert.Contains("EcoAdvice_Bar_TextView", screens.Last());

			// The next start reads the saved configuration and opens home directly.
			string profile = File.ReadAllText(Path.Combine(TestSetup.DataFolder, "Documents", "userinfo.xml"));
			// The profile is read straight from the XML file under the data folder's Documents,
			// where TestSetup sends the app's private files.
			Assert.Contains("<ConfigDone>true</ConfigDone>", profile);
			Assert.Contains("<TownName>Valmora</TownName>", profile);
			Assert.Contains("<TutorialCompleted>true</TutorialCompleted>", profile);
			Assert.StartsWith("== HomeMainActivity", m_Phone.Phone.Do("start MainActivity"));
		}

		[Fact]
		public void HomeScreen_ShowsThePlaceTodayAndTheButtons_AndOpensThem()
		{
			string home = m_Phone.Home();

			Assert.Contains("txtCityName TextView \"Valmora\"", home);
			Assert.Contains("txtDate TextView \"Centro\"", home);
			Assert.Contains("txtGarbageType TextView \"Shops and offices\"", home);
			Assert.Contains("txtPicksTitle TextView", home);
			Assert.Contains("\"Dizionario dei rifiuti\"", home);
			Assert.Contains("\"Le mie segnalazioni\"", home);

			Assert.Contains("XamarinFormsShowerActivity > GarbageTypesListContentPage", m_Phone.Phone.Do("tap Tipologie di rifiuto"));
			Assert.StartsWith("== HomeMainActivity", m_Phone.Phone.Do("back"));
		}

		[Fact]
		public void FormsPageIds_EachOpenTheirPage()
		{
			// Each name's position is the PageToOpen id expected to open it, so the order must
			// match the app's numbering of Forms pages.
			string[] pages = { "SurveyLandingPage", "MySegnalationsListPage", "MySegnalationDetailsPage", "GarbageCentersListContentPage", "GarbageTypesListContentPage",
				"GarbagesOnMapContentPage", "CalendarPage", "WebViewPage", "DocumentsListPage", "BookingGarbageTypeListPage", "BarCodeScanningPage", "ConfigCityListPage",
				"NewReportDescriptionAndTypePage", "SweepingServicePage", "CarsParkingListPage", "TutorialCarouselItemPage", "BarcodeProductDetailsPage",
				"DictonarySymbolsListPage", "CallServiceSelectionPage", "SettingsPushNotificationsPage", "MRDashboardPage" };
			for (int id = 0; id < pages.Length; id++)
			{
				// Home is reached before each id, so every page opens from the same state.
				m_Phone.Home();
				// The same extra arguments go with every id, so pages that need a survey,
				// communication, web content or product id find one.
				string screen = m_Phone.Phone.Do("start XamarinFormsShowerActivity formsArgs.PageToOpen=" + id
					+ " formsArgs.SurveyID=1 formsArgs.IdCommunication=701 formsArgs.WebViewHtmlContent=4 formsArgs.type=0 formsArgs.BarCodeProductId=1");
				Assert.StartsWith("== XamarinFormsShowerActivity > " + pages[id], screen);
				// The page must open with no dialog over it.
				Assert.DoesNotContain("-- dialog", screen);
			}
		}

		[Fact]
		public void Help_ShowsItsPage()
		{
			m_Phone.Home();
			// Help is opened from the home screen that Home just reached.
			string help = m_Phone.Phone.Do("tap Aiuto");

			Assert.Contains("WebViewPage \"Aiuto\"", help);
			Assert.Contains("WebView \"Help  Write to help@valmora.example.org", help);
		}
	}
}

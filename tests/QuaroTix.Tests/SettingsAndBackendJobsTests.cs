using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The settings (the configuration shown, another language, a new configuration) and what the
	/// app does when its backend asks for a newer build or can't be reached.
	/// </summary>
	[Collection("Phone")]
	public class SettingsAndBackendJobsTests
	{
		readonly PhoneFixture m_Phone;

		public SettingsAndBackendJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		[Fact]
		public void Settings_ShowTheConfiguration_TurnTheLanguage_AndResetIt()
		{
			// A push opened before the change leaves the next start to reach home.
			m_Phone.Home();
			m_Phone.Phone.Do("push {\"title\":\"New opening hours\",\"additionalData\":{\"type\":4,\"idContent\":2}}");
			m_Phone.Home();
			Assert.Contains("txt_ActeualData TextView \"Valmora - Centro - Shops and offices", m_Phone.Phone.Do("tap imgHomeSetting"));

			// Another language turns home's texts and the Forms pages'.
			string german = m_Phone.Steps("tap txt_LanguageSelected", "dialog Tedesco", "dialog Scegli");
			Assert.StartsWith("== HomeMainActivity", german);
			Assert.Contains("\"Abfall-ABC\"", german);
			Assert.Contains("GarbageTypesListContentPage \"" + Norratia.Forms.Strings.GarbageTypeListPageTitle + "\"", m_Phone.Phone.Do("tap Abfallarten"));
			Assert.Contains("\"Dizionario dei rifiuti\"", m_Phone.Steps("back", "tap imgHomeSetting", "tap txt_LanguageSelected", "dialog 0", "dialog Auswählen"));

			// A reset leads to a new configuration, which home then shows; the map's marker dragged, or moved to the phone's
			// position (the location permission was granted at the first configuration), picks the zone.
			m_Phone.Steps("tap imgHomeSetting", "tap Cambia comune, zona e categoria", "tap Comune", "type SearchEntry Valm", "item ListView 0", "drag 45.121 9.198", "tap NextButton");
			string households = m_Phone.Phone.Do("item SelectCategoriesListView 0");
			Assert.Contains("txtDate TextView \"Borgo Nord\"", households);
			Assert.Contains("txtGarbageType TextView \"Households\"", households);
			m_Phone.Steps("tap imgHomeSetting", "tap Cambia comune, zona e categoria", "tap Comune", "type SearchEntry Valm", "item ListView 0", "drag 45.121 9.198", "gps 45.102 9.204", "mylocation", "tap NextButton");
			string shops = m_Phone.Phone.Do("item SelectCategoriesListView 1");
			Assert.Contains("txtDate TextView \"Centro\"", shops);
			Assert.Contains("txtGarbageType TextView \"Shops and offices\"", shops);
		}

		[Fact]
		public void Backend_AskingForANewerBuild_OpensTheUpdate_AndAnUnreachableOne_TheRetry()
		{
			m_Phone.Home();
			TestSetup.StopBackend();
			TestSetup.StartBackend(s => s["D"]["minAndroidBuild"] = 2);
			try
			{
				string update = m_Phone.Phone.Do("start MainActivity");
				Assert.StartsWith("== ProductActivity", update);
				Assert.Contains("\"È disponibile una nuova versione\"", update);
				Assert.Contains("-- other app: android.intent.action.VIEW \"https://play.google.com/store/apps/details?id=", m_Phone.Phone.Do("tap emailVerificationDialogCloseButton"));
			}
			finally
			{
				TestSetup.StopBackend();
				TestSetup.StartBackend(s => s["D"]["minAndroidBuild"] = 0);
			}

			m_Phone.Home();
			TestSetup.StopBackend();
			try
			{
				Assert.StartsWith("== QuanefenConnectionLostActivity", m_Phone.Phone.Do("start MainActivity"));
			}
			finally
			{
				TestSetup.StartBackend(null);
			}
			string home = m_Phone.Phone.Do("tap relativeLayout1");
			Assert.StartsWith("== HomeMainActivity", home);
			Assert.Contains("txtCityName TextView \"Valmora\"", home);
		}
	}
}

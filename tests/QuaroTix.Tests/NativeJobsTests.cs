/*
 * Runs the native screens' jobs on the shared phone and checks both the text each command returns
 * and what the backend recorded. LastReceived reads the newest entry of one kind from the
 * backend's "Received" state, and NotificationCount reads the unread badge from a home screen's
 * text. One test restarts the backend with three extra notifications and, in a finally block,
 * restarts it with them removed.
 */
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The native screens' jobs: the waste dictionary and its suggestion, notifications and news, the compost request and
	/// questionnaire, the games, the use mode page, and push notifications opening their screens.
	/// </summary>
	[Collection("Phone")]
	public class NativeJobsTests
	{
		readonly PhoneFixture m_Phone;

		public NativeJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		static JsonObject LastReceived(string iKind)
		{
			// Last throws when that kind has no entry yet, so a check made before anything was
			// sent fails the test.
			return TestSetup.BackendState()["Received"][iKind].AsArray().Last().AsObject();
		}

		static int NotificationCount(string iHome)
		{
			// For text holding txtBTCNotNumber6 TextView "7" this gives 7; with no match the group
			// is empty and int.Parse throws.
			return int.Parse(Regex.Match(iHome, "txtBTCNotNumber6 TextView \"(\\d+)\"").Groups[1].Value);
		}

		[Fact]
		public void WasteDictionary_FindsAnItemAndItsTypes_AndAMissingWordIsSuggested()
		{
			m_Phone.Home();
			// Keeps only the list's row-count text, such as "(N rows)" after its name, to compare
			// with the emptied search later.
			string all = Regex.Match(m_Phone.Phone.Do("tap Dizionario dei rifiuti"), "lst_garbagelist ListView \\(\\d+ rows\\)").Value;
			string found = m_Phone.Phone.Do("type Cerca jar");
			Assert.Contains("lst_garbagelist ListView (1 rows)", found);
			Assert.Contains("[0] Jam jar | Remove the metal lid (plastic and cans).", found);

			// Opening the entry lists each waste type it belongs to.
			string types = m_Phone.Phone.Do("item lst_garbagelist 0");
			Assert.Contains("GarbageTypesListContentPage", types);
			Assert.Contains("[0] Plastic and cans | ", types);
			Assert.Contains("[1] Glass | ", types);

			m_Phone.Phone.Do("back");
			// An emptied search lists the whole dictionary again.
			Assert.Contains(all, m_Phone.Phone.Do("type Cerca"));
			Assert.Contains("[0] Non trovato | ", m_Phone.Phone.Do("type Cerca umbrella"));
			// The Non trovato row offers to suggest the word that was searched.
			Assert.Contains("\"umbrella non è nel dizionario. Vuoi suggerirlo?\"", m_Phone.Phone.Do("item lst_garbagelist 0"));
			// Suggerisci opens the suggestion form with the searched word already filled in.
			Assert.Contains("txtSuggestionText EditText \"umbrella\"", m_Phone.Phone.Do("dialog Suggerisci"));

			Assert.Contains("-- HUD success \"Grazie, il tuo suggerimento è stato inviato.\"", m_Phone.Phone.Do("tap Invia"));
			Assert.StartsWith("== GarbageListActivity2", m_Phone.Phone.Do("tap HUD"));
			// The backend received the suggestion under "suggestions" with the word as its name.
			Assert.Equal("umbrella", (string)LastReceived("suggestions")["name"]);
		}

		[Fact]
		public void NotificationsAndNews_EachTabListsItsKind_ARowOpens_AndReadingLowersHomesCount()
		{
			// The badge before anything is read, compared after one news item is opened.
			int unread = NotificationCount(m_Phone.Home());

			string reminders = m_Phone.Phone.Do("tap Notifiche");
			Assert.Contains("tabs: [Promemoria] | News", reminders);
			// The first page holds 10 rows; the scroll below loads two more for 12.
			Assert.Contains("remindersnewspull_listview ListView (10 rows)", reminders);
			Assert.Contains("[1] Pick-up scheduled | Your bulky pick-up was taken in charge. | 2026-12-09 11:00", reminders);
			// Reminders and news are split by tab, so a news title is absent from this one.
			Assert.DoesNotContain("Christmas collections", reminders);

			string second = m_Phone.Phone.Do("scroll remindersnewspull_listview");
			Assert.Contains("remindersnewspull_listview ListView (12 rows)", second);
			Assert.Contains("[11] Plastic and cans tomorrow | Put the yellow bag out tonight. | 2026-11-02 18:00", second);
			// Past the list's end, a pull lets the scroll page again.
			Assert.Contains("remindersnewspull_listview ListView (12 rows)", m_Phone.Steps("scroll remindersnewspull_listview", "pull remindersnewspull_listview", "scroll remindersnewspull_listview"));
			// A search after the scroll lists its matches from the first page.
			Assert.Contains("remindersnewspull_listview ListView (8 rows)", m_Phone.Phone.Do("type Cerca tonight"));

			string news = m_Phone.Phone.Do("tap News");
			Assert.Contains("tabs: Promemoria | [News]", news);
			Assert.Contains("remindersnewspull_listview ListView (3 rows)", news);
			Assert.Contains("[0] Christmas collections | Collections move by one day during the holidays. | 2026-12-05 08:00", news);
			Assert.DoesNotContain("Pick-up scheduled", news);

			string page = m_Phone.Phone.Do("tap Christmas collections");
			Assert.Contains("WebViewGenericActivity \"Christmas collections\"", page);
			Assert.Contains("Collections due on 25 December and 1 January move to the next day.", page);
			m_Phone.Steps("back", "back");
			// Opening a single news item lowered the badge by exactly one.
			Assert.Equal(unread - 1, NotificationCount(m_Phone.Home()));

			// After the list's end, a new search pages again: three more reminders for tonight make eleven matches.
			string[] added = { "316", "317", "318" };
			TestSetup.StopBackend();
			// Each added row has its own IdNotification from added, so the finally block can
			// remove exactly these three.
			TestSetup.StartBackend(s =>
			{
				foreach (string id in added)
					s["D"]["notifications"].AsArray().Add(new JsonObject { ["IdNotification"] = id, ["Type"] = "0", ["IdContent"] = "1", ["Url"] = "",
						["Title"] = "Glass tomorrow", ["Description"] = "Put the glass out tonight.", ["DateHour"] = "2026-10-01 18:00" });
			});
			// The finally block runs even when an assertion fails, so later tests get the backend
			// without the extra rows.
			try
			{
				m_Phone.Steps("tap Notifiche", "scroll remindersnewspull_listview", "scroll remindersnewspull_listview");
				Assert.Contains("remindersnewspull_listview ListView (11 rows)", m_Phone.Steps("type Cerca tonight", "scroll remindersnewspull_listview"));
			}
			finally
			{
				TestSetup.StopBackend();
				TestSetup.StartBackend(s =>
				{
					JsonArray list = s["D"]["notifications"].AsArray();
					// ToList copies the matches first, so the array is not changed while Where is
					// still walking it.
					foreach (JsonNode n in list.Where(n => added.Contains((string)n["IdNotification"])).ToList())
						list.Remove(n);
				});
			}
		}

		[Fact]
		public void Compost_TheRequestAndTheQuestionnaire_AreSentWithWhatWasGiven()
		{
			m_Phone.Home();
			m_Phone.Steps("tap Compostaggio", "tap Richiedi una compostiera", "type EditText_name Mario", "type EditText_Surname Rossetti",
				"type EditText_Phone 3331234567", "type EditText_Email mario.rossetti@example.org", "type EditText_Description A garden of 200 square metres",
				"check CheckBox_Privacy", "tap Invia");
			Assert.Contains("-- HUD success \"Richiesta inviata.\"", m_Phone.Phone.Do("dialog Accetta"));
			// Each field typed in the form arrives under its own key of the backend's
			// composts/request entry.
			JsonObject request = LastReceived("composts/request");
			Assert.Equal("Mario", (string)request["name"]);
			Assert.Equal("Rossetti", (string)request["surname"]);
			Assert.Equal("3331234567", (string)request["tel"]);
			Assert.Equal("mario.rossetti@example.org", (string)request["email"]);
			Assert.Equal("A garden of 200 square metres", (string)request["description"]);

			m_Phone.Steps("tap HUD", "back", "tap Compila il questionario sul compostaggio", "tap Scegli il periodo", "dialog 1", "dialog Accetta");
			m_Phone.Steps("tap How often do you turn the heap?", "dialog 1", "dialog OK", "type EditText_name Mario", "type EditText_Surname Rossetti", "type EditText_Phone 3331234567", "check CheckBox_Privacy");
			// A question whose dialog is cancelled is still unanswered; a cancelled change keeps the answer.
			Assert.Contains("-- dialog \"Modulo incompleto\"", m_Phone.Steps("tap Do you use the compost?", "back", "tap Invia"));
			string answered = m_Phone.Steps("dialog OK", "tap Do you use the compost?", "dialog 0", "dialog OK", "tap How often do you turn the heap?", "dialog 0", "back");
			Assert.Contains("TextView_volumeValue TextView \"Summer (June-August)\"", answered);
			Assert.Contains("CompostReport_QuestionElement_answer TextView \"Every month\"", answered);
			Assert.Contains("-- HUD success \"Richiesta inviata.\"", m_Phone.Steps("tap Invia", "dialog Accetta"));
			m_Phone.Phone.Do("tap HUD");
			JsonObject report = LastReceived("composts/report");
			// The period picked with dialog 1, shown as Summer, arrives as 2.
			Assert.Equal(2, (int)report["period"]);
			// The answers' JSON text is compared whole, so the order of questions and of fields
			// must match too.
			Assert.Equal("[{\"idQuestion\":3,\"idAnswer\":6},{\"idQuestion\":4,\"idAnswer\":8}]", report["answers"].ToJsonString());
		}

		[Fact]
		public void Games_ListTheServersGames_AndOneOpensInTheBrowser()
		{
			m_Phone.Home();
			string games = m_Phone.Phone.Do("tap Giochi");
			Assert.Contains("[0] Sort it out", games);
			Assert.Contains("[1] Bin memory", games);

			// The second game is handed to another app through a VIEW intent carrying its address.
			Assert.Contains("-- other app: android.intent.action.VIEW \"https://games.example.org/memory\"", m_Phone.Phone.Do("item list 1"));
		}

		[Fact]
		public void UseMode_ShowsTheServersText()
		{
			m_Phone.Home();
			string page = m_Phone.Phone.Do("tap Come usare l'app");

			Assert.Contains("FragmentShowerWrapperActivity \"Come usare l'app\"", page);
			Assert.Contains("UseModerTextView WebView \"How to use the app  Pick your town, then look up any item in the dictionary.\"", page);
		}

		[Fact]
		public void PushOpened_AWasteTypeANewsAndASweeping_OpenTheirScreens()
		{
			m_Phone.Home();
			// Pushes of type 0, 4 and 10 open a waste type, a news page and the sweeping page,
			// each sent from the home screen.
			string type = m_Phone.Phone.Do("push {\"title\":\"Organic waste tomorrow\",\"additionalData\":{\"type\":0,\"idContent\":1}}");
			Assert.Contains("GarbageTypeDetailsContentPage \"Organic waste\"", type);
			Assert.Contains("Label \"Use the brown bin with a compostable bag.\"", type);

			m_Phone.Home();
			string news = m_Phone.Phone.Do("push {\"title\":\"New opening hours\",\"additionalData\":{\"type\":4,\"idContent\":2}}");
			Assert.StartsWith("== WebViewGenericActivity", news);
			Assert.Contains("From December the Valmora recycling centre is also open on Saturday from 14:00 to 17:00.", news);

			m_Phone.Home();
			string sweeping = m_Phone.Phone.Do("push {\"title\":\"Street sweeping\",\"additionalData\":{\"type\":10,\"idContent\":5}}");
			Assert.Contains("WebViewPage \"Spazzamento strade\"", sweeping);
			Assert.Contains("Via Roma is swept on Wednesday 16 December from 7:00 to 9:00", sweeping);
		}
	}
}

/*
 * Runs the noticeboard jobs on the shared phone and checks the returned screen text together with
 * the backend's state. The app's FrontController is used directly in one test: it saves the
 * profile's contact before a booking changes it and writes it back at the end. Another test
 * restarts the backend with two extra items of its own.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Core_2;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The noticeboard ("Bacheca del riuso"): browsing by category, search and distance, an item
	/// booked, my items given away and removed with an e-mail to a buyer, a new item sent. The app
	/// keeps the wall's category, distance and list for the whole session: a test that changes the
	/// category or the distance puts it back.
	/// </summary>
	[Collection("Phone")]
	public class WallJobsTests
	{
		readonly PhoneFixture m_Phone;

		public WallJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		[Fact]
		public void WallBrowse_ACategory_ThenASearchAndAShorterDistance_NarrowTheList()
		{
			m_Phone.Home();
			// Choosing Books names the category in the wall's title and lists only that category's
			// items.
			string books = m_Phone.Steps("tap Bacheca del riuso", "menu Categoria", "dialog Books", "dialog OK");
			Assert.Contains("== WallActivity \"Bacheca del riuso\" \"Books\"", books);
			Assert.Contains("] Crime novels, 10 books | Castelbrio", books);
			Assert.Contains("] Children's encyclopedia | Valmora", books);
			Assert.Contains("] Gardening books | Valmora", books);
			Assert.DoesNotContain("Wooden chair", books);

			string found = m_Phone.Phone.Do("type Cerca books");
			// The search keeps the chosen category, named in the subtitle, so only Books titles
			// holding "books" remain.
			Assert.Contains("== WallActivity \"books\" \"in Books\"", found);
			Assert.Contains("] Crime novels, 10 books | Castelbrio", found);
			Assert.Contains("] Gardening books | Valmora", found);
			Assert.DoesNotContain("Children's encyclopedia", found);

			// A seek bar of 5 narrows the list to the nearer items: the Valmora one stays and the
			// Castelbrio one goes.
			string near = m_Phone.Steps("menu Distanza", "type seekBar 5", "tap buttonOk");
			Assert.Contains("] Gardening books | Valmora", near);
			Assert.DoesNotContain("Crime novels", near);
			Assert.DoesNotContain("Cookery books", near);

			m_Phone.Steps("back", "menu Distanza", "type seekBar 1000", "tap buttonOk", "menu Categoria", "dialog Tutte le categorie", "dialog OK");
		}

		[Fact]
		public void WallBooking_MarksTheItemBooked_AndPrefillsTheNextForm()
		{
			m_Phone.Home();
			// The booking keeps the contact given in the profile, which other forms fill in from: it goes back at the end.
			FrontController app = FrontController.Instance;
			// Null profile fields are saved as empty strings, so the write-back below always has
			// all four values.
			InformationData profile = new InformationData();
			profile.AddParam(ParamsInfo.PK_CONFIG_NAME, app.Name ?? "");
			profile.AddParam(ParamsInfo.PK_CONFIG_SURNAME, app.Surname ?? "");
			profile.AddParam(ParamsInfo.PK_CONFIG_TELEPHONE, app.Telephone ?? "");
			profile.AddParam(ParamsInfo.PK_CONFIG_EMAIL, app.Email ?? "");
			m_Phone.Steps("tap Bacheca del riuso", "tap Wooden chair", "tap Prenota", "type edit_name_book Lucia", "type edit_surname_book Bianchi",
				"type edit_email_book lucia.bianchi@example.org", "type edit_phone_book 3471234567");
			Assert.Contains("dialog \"Prenotazione inviata\"", m_Phone.Phone.Do("tap Invia"));
			string item = m_Phone.Phone.Do("dialog OK");
			Assert.Contains("== WallItemActivity \"Bacheca del riuso\" \"Wooden chair\"", item);
			Assert.Contains("wall_item_booked Button \"Prenotato\"", item);
			Assert.DoesNotContain("wall_item_booking", item);
			// The backend stored the booking with the buyer's name and surname joined by a space.
			JsonObject reservation = TestSetup.BackendState()["D"]["wallReservations"].AsArray().Last().AsObject();
			Assert.Equal("Lucia Bianchi", (string)reservation["Buyer"]);
			Assert.Equal("lucia.bianchi@example.org", (string)reservation["Email"]);

			string next = m_Phone.Steps("back", "tap Kitchen table", "tap Prenota");
			Assert.Contains("\"Prenota l'oggetto\" \"Kitchen table\"", next);
			// The next booking form is filled from the contact just given.
			Assert.Contains("edit_name_book EditText \"Lucia\"", next);
			Assert.Contains("edit_surname_book EditText \"Bianchi\"", next);
			// A booking that cannot reach the backend opens the connection error screen.
			TestSetup.StopBackend();
			try
			{
				Assert.StartsWith("== ConnectionErrorActivity", m_Phone.Phone.Do("tap Invia"));
			}
			finally
			{
				// Null starts the backend from its state unchanged; being in finally, it runs even
				// when the check above fails.
				TestSetup.StartBackend(null);
			}
			// Writes the saved contact back through the app's command, so later forms fill in from
			// the profile as it was.
			app.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, profile);
		}

		[Fact]
		public void WallMyItems_GivenAwayAndRemovedLeaveTheList_AndAnEmailReachesTheBuyer()
		{
			m_Phone.Home();
			// Two items of my own for this test alone, added to what the backend holds.
			TestSetup.StopBackend();
			TestSetup.StartBackend(iState =>
			{
				JsonArray items = iState["D"]["wallItems"].AsArray();
				// New ids go on from the largest held: with 12 as the largest, the two items get
				// 13 and 14.
				int id = items.Max(w => (int)w["Id"]);
				foreach (string title in new[] { "Garden bench", "Bird cage" })
					items.Add(new JsonObject { ["Id"] = ++id, ["idCategory"] = 1, ["Title"] = title, ["Img"] = "",
						["Town"] = "Valmora", ["Address"] = "Via Roma 10", ["Latitude"] = 45.1042, ["Longitude"] = 9.2031, ["Inserted"] = "2026-12-10 10:00",
						["Expire"] = "2027-01-10", ["Status"] = 1, ["Mine"] = true, ["Booked"] = false });
			});
			string mine = m_Phone.Steps("tap Bacheca del riuso", "menu I miei oggetti");
			Assert.Contains("| Garden bench |", mine);
			Assert.Contains("| Bird cage |", mine);
			// The placeholder row of an item with no reservations opens nothing.
			Assert.DoesNotContain("-- dialog", m_Phone.Steps("tap Garden bench", "tap Prenotazioni", "item wallReservationListView 0"));
			m_Phone.Phone.Do("back");

			// Regalato with Accetta marks the item as given away and takes it off my list.
			string givenAway = m_Phone.Steps("tap Garden bench", "tap Regalato", "dialog Accetta");
			Assert.Contains("L'oggetto è stato segnato come regalato.", givenAway);
			Assert.DoesNotContain("Garden bench", givenAway);
			string removed = m_Phone.Steps("tap Bird cage", "tap Rimuovi", "dialog Accetta");
			Assert.Contains("L'oggetto è stato rimosso.", removed);
			Assert.DoesNotContain("Bird cage", removed);
			Assert.Contains("| Building blocks box |", removed);
			JsonArray items = TestSetup.BackendState()["D"]["wallItems"].AsArray();
			// The backend keeps the given-away item with Cashed set, while the removed one is
			// deleted.
			Assert.True((bool)items.Single(w => (string)w["Title"] == "Garden bench")["Cashed"]);
			Assert.DoesNotContain(items, w => (string)w["Title"] == "Bird cage");

			m_Phone.Steps("tap Building blocks box", "tap Prenotazioni", "tap Sara Fontana", "tap Invia un'email",
				"type emailEditTextWallReservationSendEmailDialogFragment Ciao Sara, passa sabato mattina.");
			Assert.Contains("La tua email a Sara Fontana è stata inviata.", m_Phone.Phone.Do("tap Invia"));
			// The e-mail is recorded under wallEmails with the reservation's address and the typed
			// text.
			JsonObject email = TestSetup.BackendState()["Received"]["wallEmails"].AsArray().Last().AsObject();
			Assert.Equal("sara.fontana@example.org", (string)email["to"]);
			Assert.Equal("Ciao Sara, passa sabato mattina.", (string)email["text"]);
		}

		[Fact]
		public void WallNewItem_SentWithACategory_IsInMyItemsAndUnderThatCategory()
		{
			m_Phone.Home();
			// Item 2 of the category spinner is Toys, as the list under that category shows below.
			m_Phone.Steps("tap Bacheca del riuso", "menu Nuovo oggetto", "type wallNew_tTitle Rocking horse", "type wallNew_tDescription Wooden, painted red.",
				"item wallNew_sCategory 2", "type wallNew_tName Mario", "type wallNew_tPhone 3331234567", "type wallNew_tEmail mario.rossetti@example.org");
			Assert.Contains("dialog \"Oggetto inviato\"", m_Phone.Phone.Do("tap Invia"));

			string mine = m_Phone.Steps("dialog Indietro", "menu I miei oggetti");
			Assert.Contains("| Rocking horse |", mine);

			string toys = m_Phone.Steps("back", "menu Categoria", "dialog Toys", "dialog OK");
			Assert.Contains("== WallActivity \"Bacheca del riuso\" \"Toys\"", toys);
			Assert.Contains("] Rocking horse | Valmora", toys);
			m_Phone.Steps("menu Categoria", "dialog Tutte le categorie", "dialog OK");
		}
	}
}

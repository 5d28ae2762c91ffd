/*
 * Runs the Forms place and tool screens by sending text commands to the shared phone and searching
 * the text each command returns for page names, labels and rows of the form "[index] name |
 * detail". Each test first goes to the home screen, through Open or m_Phone.Home, and then follows
 * one job to its end. Classes in the Phone collection run one at a time on the same phone and
 * backend, so a test puts back what it changes, such as the notification switch or the signed-in
 * account.
 */
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The Forms pages about places and tools: saved addresses, parked cars, the barcode lookup,
	/// the symbols, the notification settings, a parked car added and renamed, the points of
	/// interest, a product suggestion, a booking.
	/// </summary>
	[Collection("Phone")]
	public class FormsPlacesJobsTests
	{
		/// <summary>
		/// Phone.Do sends a single command and Steps a list of them in order; the text they return
		/// is what each assertion searches.
		/// </summary>
		readonly PhoneFixture m_Phone;

		public FormsPlacesJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		/// <summary>
		/// Going home first means the button is looked for on the home screen, whatever screen the
		/// previous test left open.
		/// </summary>
		string Open(string iButton)
		{
			m_Phone.Home();
			return m_Phone.Phone.Do("tap " + iButton);
		}

		[Fact]
		public void SweepingAndParking_ListTheSavedPlaces()
		{
			string sweeping = Open("Spazzamento strade");
			Assert.Contains("SweepingServicePage", sweeping);
			Assert.Contains("[0] Home | Sweeping on 16/12/2026", sweeping);
			Assert.Contains("WebView \"Street sweeping  Via Roma is swept", m_Phone.Phone.Do("tap Home"));
			m_Phone.Phone.Do("back");
			// Office opens the option popup, and its Modifica posizione entry leads to the place's
			// detail page.
			Assert.Contains("PoiOptionSelectionPopupPage", m_Phone.Phone.Do("tap Office"));
			Assert.Contains("PoiDetailPage \"Office\"", m_Phone.Phone.Do("tap Modifica posizione"));

			// An added address gets its next sweeping day (the backend's streets are swept on Wednesday).
			System.DateTime wednesday = System.DateTime.Today;
			// The loop stops at the first Wednesday from today on: run on a Wednesday it expects
			// today, run on a Thursday six days ahead.
			while (wednesday.DayOfWeek != System.DayOfWeek.Wednesday)
				wednesday = wednesday.AddDays(1);
			Open("Spazzamento strade");
			string added = m_Phone.Steps("tap Aggiungi indirizzo", "type Nome Gym", "tap Usa questa Posizione", "map 45.104 9.2031", "tap Conferma", "dialog Ok", "wait 2", "tap Aggiungi indirizzo");
			// The invariant culture keeps the slashes on any machine, since "/" in a format string
			// stands for the culture's date separator.
			Assert.Contains("] Gym | Sweeping on " + wednesday.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), added);

			string parking = Open("Memo sosta");
			Assert.Contains("CarsParkingListPage", parking);
			Assert.Contains("[1] Car - market | Piazza Grande 1, Valmora", parking);
		}

		[Fact]
		public void Barcode_TypedByHand_ShowsTheProduct()
		{
			Open("Scansiona un barcode");
			m_Phone.Phone.Do("tap Digita un Barcode");
			m_Phone.Phone.Do("type Entry 8001234567890");
			string product = m_Phone.Phone.Do("tap Conferma");

			Assert.Contains("BarcodeProductDetailsPage", product);
			Assert.Contains("Label \"Sparkling water 1.5 l\"", product);
			Assert.Contains("TitleLabel Label \"Bottle\"", product);
		}

		[Fact]
		public void Barcode_TooShort_ShowsTheFormatError()
		{
			Open("Scansiona un barcode");
			m_Phone.Phone.Do("tap Digita un Barcode");
			m_Phone.Phone.Do("type Entry 123");
			// Three digits keep the page on BarCodeScanningPage with the format error instead of
			// opening a product.
			string page = m_Phone.Phone.Do("tap Conferma");

			Assert.Contains("BarCodeScanningPage", page);
			Assert.DoesNotContain("BarcodeProductDetailsPage", page);
			Assert.Contains("Label \"" + Norratia.Forms.Strings.BarCodeManualFormatError + "\"", page);
		}

		[Fact]
		public void Symbols_FromTheDictionary_ListTheServersSymbols()
		{
			Open("Dizionario dei rifiuti");
			string symbols = m_Phone.Phone.Do("menu Simboli");

			Assert.Contains("DictonarySymbolsListPage", symbols);
			Assert.Contains("[1] PET 1 - Polyethylene terephthalate | Drink bottles.", symbols);
		}

		[Fact]
		public void NotificationSettings_AToggleIsKept()
		{
			Open("imgHomeSetting");
			string settings = m_Phone.Phone.Do("tap txt_Notifiche");
			// A switch is listed indented under its label; "[x]" marks it on and "[ ]" off.
			Assert.Contains("Label \"Garden cuttings\"\n   Switch \"[x]\"", settings);

			m_Phone.Phone.Do("check Switch");
			m_Phone.Phone.Do("back");
			string again = m_Phone.Phone.Do("tap txt_Notifiche");
			Assert.Contains("Label \"Promemoria\"\n   Switch \"[ ]\"", again);
			// Toggling once more restores the setting for later tests on the same phone.
			m_Phone.Phone.Do("check Switch");
		}

		[Fact]
		public void ParkedCar_IsAddedFromTheMap_ThenRenamed()
		{
			Open("Memo sosta");
			string form = m_Phone.Steps("tap Aggiungi auto", "tap Aggiungi auto");
			Assert.Contains("AddPoiPage", form);
			// Before a position is chosen the form shows the AddressNotFound text where the
			// address goes.
			Assert.Contains("Label \"" + Norratia.Forms.Strings.AddressNotFound + "\"", form);

			string address = m_Phone.Steps("type Nome auto Car - gym", "tap Usa questa Posizione", "map 45.104 9.2031", "tap Conferma", "dialog Ok", "wait 2");
			Assert.Contains("Label \"Via Roma 22, Valmora VM, Italy\"", address);
			Assert.Contains("] Car - gym | Via Roma 22, Valmora VM, Italy", m_Phone.Phone.Do("tap Aggiungi auto"));

			string renamed = m_Phone.Steps("tap Car - gym", "tap Modifica", "type Nome auto Car - gym west", "tap Conferma");
			Assert.Contains("] Car - gym west | Via Roma 22, Valmora VM, Italy", renamed);
			// The trailing " |" keeps this from matching the renamed row: "Car - gym west |" holds
			// "Car - gym" but not "Car - gym |", so only a leftover old row fails it.
			Assert.DoesNotContain("] Car - gym |", renamed);
		}

		[Fact]
		public void PointsOfInterest_AreFiltered_AndAPinShowsItsPlace()
		{
			string map = Open("Contenitori vicino a te");
			Assert.Contains("Bin - Via Roma (45.1041 9.2032)", map);
			Assert.Contains("Clothes bank - Church square (45.1012 9.2065)", map);

			string filtered = m_Phone.Steps("tap " + Norratia.Forms.Strings.PoiOnMapFiltersPageTitle, "item ListView 1");
			Assert.Contains("SlCustomMap \"Clothes bank - Church square (45.1012 9.2065)\"", filtered);

			// Tapping the map at the clothes bank's own coordinates opens that point's popup with
			// its address.
			string popup = m_Phone.Phone.Do("map 45.1012 9.2065");
			Assert.Contains("GarbagesOnMapPopupPage", popup);
			Assert.Contains("Piazza San Rocco, Valmora", popup);
		}

		[Fact]
		public void UnknownBarcode_LeadsToASuggestion_ThatIsSent()
		{
			Open("Scansiona un barcode");
			string notFound = m_Phone.Steps("tap Digita un Barcode", "type Entry 4006381333931", "tap Conferma");
			Assert.Contains("dialog \"" + Norratia.Forms.Strings.BarCodeScanningNotFoundAlertTitle + "\"", notFound);

			string form = m_Phone.Steps("dialog " + Norratia.Forms.Strings.BarcodeSuggestionButton, "tap " + Norratia.Forms.Strings.BarcodeSuggestionButton);
			Assert.Contains("BarCodeSuggestionPage", form);
			Assert.Contains("-- dialog", form);

			// A description and a camera photo are added before the send button, and the final Ok
			// closes the sent dialog.
			string sent = m_Phone.Steps("dialog Ok", "type Editor Wooden pencils, box of 12", "tap Tocca per aggiungere un'immagine del prodotto", "dialog " + Norratia.Forms.Strings.AddPhotoFromCameraButtonText, "tap " + Norratia.Forms.Strings.BarcodeSuggestionButton);
			Assert.Contains("dialog \"Suggerimento inviato\"", sent);
			m_Phone.Phone.Do("dialog Ok");
		}

		[Fact]
		public void Booking_OfASignedInUser_IsKept()
		{
			// The booking button shows only for a signed-in user, so this also checks that the
			// test starts signed out.
			Assert.DoesNotContain("Prenota una raccolta", m_Phone.Home());
			string account = m_Phone.Steps("tap I miei contratti", "tap txtCity", "item FullList 0", "type txtUsername mario.rossetti", "type txtPassword Recycle1!", "tap BtnAccess");
			Assert.Contains("QuanefenHomeActivity", account);

			m_Phone.Home();
			string form = m_Phone.Steps("tap Prenota una raccolta", "item SLListView 0", "tap Prenota");
			Assert.Contains("BookingGarbageTypePage", form);
			Assert.Contains("Entry \"Mario\"", form);
			// The name comes filled from the account, while the phone check fails until a number
			// is typed.
			Assert.Contains("Label \"" + Norratia.Forms.Strings.PhoneNumberValidationError + "\"", form);

			Assert.Contains("-- dialog", m_Phone.Steps("type Telefono 3331234567", "tap Prenota"));
			string list = m_Phone.Steps("dialog INDIETRO", "wait 1");
			Assert.Contains("[0] Bulky items | Booked for ", list);

			// The booking saved the profile from the Forms side: the account still signs in by itself.
			m_Phone.Home();
			Assert.Contains("QuanefenHomeActivity", m_Phone.Phone.Do("tap I miei contratti"));
			// Signing out with Esci leaves the phone signed out, as the first assertion of this
			// test expects.
			m_Phone.Steps("menu Esci", "dialog Accetta");
		}
	}
}

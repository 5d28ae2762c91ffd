using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The Forms pages about places and tools: saved addresses, parked cars, the barcode lookup,
	/// the symbols, the notification settings.
	/// </summary>
	[Collection("Phone")]
	public class FormsPlacesJobsTests
	{
		readonly PhoneFixture m_Phone;

		public FormsPlacesJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		string Open(string iButton)
		{
			m_Phone.Home();
			return m_Phone.Phone.Do("tap " + iButton);
		}

		[Fact]
		public void SweepingAndParking_ListTheSavedPlaces()
		{
			string sweeping = Open("Street sweeping");
			Assert.Contains("SweepingServicePage", sweeping);
			Assert.Contains("[0] Home", sweeping);

			string parking = Open("Car parking");
			Assert.Contains("CarsParkingListPage", parking);
			Assert.Contains("[1] Car - market | Piazza Grande 1, Valmora", parking);
		}

		[Fact]
		public void Barcode_TypedByHand_ShowsTheProduct()
		{
			Open("Scan a barcode");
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
			Open("Scan a barcode");
			m_Phone.Phone.Do("tap Digita un Barcode");
			m_Phone.Phone.Do("type Entry 123");
			string page = m_Phone.Phone.Do("tap Conferma");

			Assert.Contains("BarCodeScanningPage", page);
			Assert.DoesNotContain("BarcodeProductDetailsPage", page);
			Assert.Contains("Label \"" + Norratia.Forms.Strings.BarCodeManualFormatError + "\"", page);
		}

		[Fact]
		public void Symbols_FromTheDictionary_ListTheServersSymbols()
		{
			Open("Waste dictionary");
			string symbols = m_Phone.Phone.Do("menu Symbols");

			Assert.Contains("DictonarySymbolsListPage", symbols);
			Assert.Contains("[1] PET 1 - Polyethylene terephthalate | Drink bottles.", symbols);
		}

		[Fact]
		public void NotificationSettings_AToggleIsKept()
		{
			Open("imgHomeSetting");
			string settings = m_Phone.Phone.Do("tap txt_Notifiche");
			Assert.Contains("Label \"Garden cuttings\"\n   Switch \"[x]\"", settings);

			m_Phone.Phone.Do("check Switch");
			m_Phone.Phone.Do("back");
			string again = m_Phone.Phone.Do("tap txt_Notifiche");
			Assert.Contains("Label \"Promemoria\"\n   Switch \"[ ]\"", again);
			m_Phone.Phone.Do("check Switch");
		}
	}
}

using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The Forms pages about waste: types and their detail, the calendar, the centres, the documents, the environmental results, a type's dates, places and street bins.
	/// </summary>
	[Collection("Phone")]
	public class FormsWasteJobsTests
	{
		readonly PhoneFixture m_Phone;

		public FormsWasteJobsTests(PhoneFixture iPhone)
		{
			m_Phone = iPhone;
		}

		string Open(string iButton)
		{
			m_Phone.Home();
			return m_Phone.Phone.Do("tap " + iButton);
		}

		[Fact]
		public void WasteTypes_ListTheServersTypes_AndOneOpensItsDetail()
		{
			string list = Open("Tipologie di rifiuto");

			Assert.Contains("SLListView ListView (7 rows)", list);
			Assert.Contains("[0] Organic waste", list);
			Assert.Contains("[6] Garden cuttings", list);

			string detail = m_Phone.Phone.Do("item SLListView 0");
			Assert.Contains("GarbageTypeDetailsContentPage \"Organic waste\"", detail);
			Assert.Contains("Label \"Food scraps\"", detail);
			Assert.Contains("Label \"Nappies\"", detail);
			Assert.Contains("GarbageTypesListContentPage", m_Phone.Phone.Do("back"));
		}

		[Fact]
		public void Calendar_ShowsTheCollectionDays_AndADaysCollections()
		{
			string calendar = Open("Calendario raccolte");

			Assert.Contains("CalendarPage", calendar);
			Assert.Contains("| Organic waste, Residual waste", calendar);
			Assert.Contains("| Paper and card", calendar);

			// Paper is collected every other Wednesday: its days are two weeks apart, also across the year's end.
			int[] paper = calendar.Split('\n').Where(l => l.StartsWith("    [")).Select((l, i) => (l, i)).Where(r => r.l.Contains("Paper and card")).Select(r => r.i).ToArray();
			Assert.True(paper.Length > 2);
			Assert.All(paper.Skip(1).Zip(paper, (b, a) => b - a), gap => Assert.Equal(14, gap));

			string day = m_Phone.Phone.Do("tap Paper and card");
			Assert.Contains("CalendarDayPage", day);
			Assert.Contains("[0] Paper and card | From 20:00", day);
		}

		[Fact]
		public void CollectionCentres_NearestFirst_AndOnesDetail()
		{
			string centres = Open("Centri di raccolta");

			Assert.Contains("GarbageCentersListContentPage", centres);
			Assert.Contains("[0] Valmora recycling centre | 1.1 km", centres);
			Assert.DoesNotContain("Castelbrio eco point", centres);

			string centre = m_Phone.Phone.Do("item SLListView 0");
			Assert.Contains("GarbageCenterDetailContentPage", centre);
			Assert.Contains("Label \"Via delle Industrie 40, Valmora\"", centre);
		}

		[Fact]
		public void Documents_ListTheServersDocuments()
		{
			string documents = Open("Documenti utili");

			Assert.Contains("DocumentsListPage", documents);
			Assert.Contains("[1] Sorting guide | What goes in which bin.", documents);
		}

		[Fact]
		public void EnvironmentalResults_ShowTheYearsTotal_ThePreviousYear_AndAPlant()
		{
			string results = Open("Risultati ambientali");
			Assert.Contains("MRDashboardPage", results);
			Assert.Contains("Label \"507,30 t\"", results);
			// The monthly chart scrolls into view: the other chart's button is the one to press now.
			string monthly = m_Phone.Phone.Do("tap Andamento mensile");
			Assert.Contains("Button \"Andamento mensile\" (disabled)", monthly);
			Assert.Contains("Button \"Quantità di rifiuti per tipologia\"\n", monthly);

			string previous = m_Phone.Phone.Do("tap <");
			Assert.Contains("Label \"" + (DateTime.Today.Year - 1) + "\"", previous);
			Assert.Contains("Label \"514,00 t\"", previous);

			string plant = m_Phone.Phone.Do("tap Residual waste");
			Assert.Contains("MRGarbageTypeDetailsPage \"Residual waste\"", plant);
			Assert.Contains("Label \"Energy recovery plant\"", plant);
		}

		[Fact]
		public void WasteType_ListsItsDates_PlacesAndStreetBins()
		{
			Open("Tipologie di rifiuto");
			m_Phone.Phone.Do("item SLListView 2");
			// Plastic and cans are collected on Tuesday and Friday: the second row is the second of those days from today.
			string second = Enumerable.Range(0, 7).Select(d => DateTime.Today.AddDays(d)).Where(d => d.DayOfWeek == DayOfWeek.Tuesday || d.DayOfWeek == DayOfWeek.Friday)
				.ElementAt(1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
			Assert.Contains("[1] " + second, m_Phone.Phone.Do("tap Programmazione raccolte"));
			// The dates' next page comes as the list is scrolled to its end.
			Assert.Contains("SLListView ListView (20 rows)", m_Phone.Phone.Do("scroll SLListView"));
			m_Phone.Phone.Do("back");
			Assert.Contains("[1] " + second + " | Valmora recycling centre", m_Phone.Phone.Do("tap Prossime raccolte"));
			m_Phone.Phone.Do("back");
			Assert.Contains("[0] Via Roma 22, Valmora | 242 m", m_Phone.Phone.Do("tap Mostra Tutti"));
		}
	}
}

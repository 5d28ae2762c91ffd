/*
 * Shows one year of archived results on a dashboard page in one of three modes: trash, garbage or
 * CO2. The constructor stores the views, builds the commands and sets the starting button states,
 * and InitUI applies the colors and titles for the mode. OnTabPageAppearing asks for the selected
 * year until a response arrives, and PerformRequestResult stores that response and calls UpdateUI.
 * UpdateUI fills the legends and rebuilds both charts. The year arrows change m_SelectedYear and
 * request again, and the scroll position of the chart strip decides which chart button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microcharts;
using Microcharts.Forms;
using SkiaSharp;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Linq;
using CoreForms;

namespace Norratia.Forms
{
	public class MRDashboardViewModel : SLModelView
	{
		private MRTabbedPage m_TabbedPage;
		/// <summary>
		/// Set once in the constructor. It picks the colors and titles in InitUI and which data
		/// block UpdateUI reads: Tons, Percentages or Co2s.
		/// </summary>
		private MRDashboardType m_DashboardType;
		/// <summary>
		/// Holds the pie chart and the points chart side by side. Its horizontal offset drives the
		/// chart buttons, and the button handlers scroll it.
		/// </summary>
		private ScrollView m_chartsScrollView;
		private ChartView m_PieChartView;
		private ChartView m_PointsChartView;

		public Command<string> TabbarButtonCommand { private set; get; }
		public Command NextYearButtonCommand { private set; get; }
		public Command PrevYearButtonCommand { private set; get; }
		public Command ShowPointsChartButtonCommand { private set; get; }
		public Command ShowPieChartButtonCommand { private set; get; }
		public Command<string> OpenGarbageTypePageDetailsCommand { private set; get; }

		public AchivedResultsResponseData ArchivedResultsModel { private set; get; }

		public bool NextYearButtonIsEnable { private set; get; }
		public bool PrevYearButtonIsEnable { private set; get; }
		public bool ShowPointsChartButtonIsEnable { private set; get; }
		public bool ShowPieChartButtonIsEnable { private set; get; }

		public double NextYearButtonOpacity { private set; get; }
		public double PrevYearButtonOpacity { private set; get; }
		public double ShowPointsChartButtonButtonOpacity { private set; get; }
		public double ShowPiewChartButtonButtonOpacity { private set; get; }

		public string HeaderText { private set; get; }
		public string SelectedYearText { private set; get; }
		public string TextInCircle { private set; get; }
		public string PieDiagramTitle { private set; get; }
		public string PointsDiagramTitle { private set; get; }
		public string LegendTitle { private set; get; }

		public Color HeaderColor { private set; get; }
		public Color Tab1BackgroundColor { private set; get; }
		public Color Tab2BackgroundColor { private set; get; }
		public Color Tab3BackgroundColor { private set; get; }

		public GridLength ScreenWidth { private set; get; }

		/// <summary>
		/// These strings go through both Color.FromHex and SKColor.Parse, so they must stay in a
		/// form that both accept.
		/// </summary>
		private string m_TrashColor = "#FF9300";
		private string m_GarbageColor = "#27a178";
		private string m_Co2Color = "#047BC6";

		/// <summary>
		/// Sent as the year parameter of every request, and moved by exactly one on each arrow
		/// press.
		/// </summary>
		private int m_SelectedYear = DateTime.Now.Year;

		/// <summary>
		/// Set only in PerformRequestResult, so every appearance of the tab requests again until a
		/// response arrives. Changing the year does not reset it.
		/// </summary>
		private bool m_DataLoaded;

		public MRDashboardViewModel (ContentPage iContentPage, 
			IMainFormsPageHelper iMainFormPageHelper,
			MRTabbedPage iTabbedPage, 
			MRDashboardType iDashboardType,
			ScrollView iChartsScrollView,
			ChartView iPieChartView,
			ChartView iPointsChartView) : base(iContentPage, iMainFormPageHelper)
		{
			m_TabbedPage = iTabbedPage;
			m_DashboardType = iDashboardType;
			m_chartsScrollView = iChartsScrollView;
			m_PieChartView = iPieChartView;
			m_PointsChartView = iPointsChartView;

			TabbarButtonCommand = new Command<string>(TabbarButtonActionHandle);
			NextYearButtonCommand = new Command(NextYearButtonActionHandle);
			PrevYearButtonCommand = new Command(PrevYearButtonActionHandle);
			ShowPieChartButtonCommand = new Command(ShowPieChartButtonActionHandle);
			ShowPointsChartButtonCommand = new Command(ShowPointsChartButtonActionHandle);
			OpenGarbageTypePageDetailsCommand = new Command<string>(OpenGarbageDetailsPageActionHandle);

			// This starts at the current year with no next year available. These initial
			// states hold only until the first response calls UpdateUI.
			SetPrevYearButtonEnabled (true);
			SetNextYearButtonEnabled (false);

			SetShowPieChartsButtonEnabled (false);
			SetShowPointshartsButtonEnabled (true);

			// Swipes by hand reach this handler too, so the chart buttons follow manual scrolling
			// as well as button scrolling.
			m_chartsScrollView.Scrolled += ChartsScrollViewScrolled;

			InitUI ();
		}

		public void OnTabPageAppearing()
		{
			if (!m_DataLoaded)
			{
				LoadDataAsync();
			}
		}
			
		/// <summary>
		/// All three tabs are first reset to grey, then the active one is turned white. A type
		/// outside the three cases leaves the header color and the texts unset.
		/// </summary>
		private void InitUI()
		{
			Tab1BackgroundColor = Color.FromHex ("#F4F4F4");
			Tab2BackgroundColor = Color.FromHex ("#F4F4F4");
			Tab3BackgroundColor = Color.FromHex ("#F4F4F4");

			switch (m_DashboardType)
			{
			case MRDashboardType.TRASH:
				Tab1BackgroundColor = Color.White;
				HeaderColor = Color.FromHex(m_TrashColor);
				HeaderText = Strings.MRTrahHeader;
				PieDiagramTitle = Strings.MRTrahPieDiagramTitle;
				PointsDiagramTitle = Strings.MRTrahPointDiagramTitle;
				LegendTitle = Strings.MRQuantityAndWasteDestination;
				break;
			case MRDashboardType.GARBAGE:
				Tab2BackgroundColor = Color.White;
				HeaderColor = Color.FromHex(m_GarbageColor);
				HeaderText = Strings.MRGarbageHeader;
				PieDiagramTitle = Strings.MRGarbagePieDiagramTitle;
				PointsDiagramTitle = Strings.MRGarbagePointDiagramTitle;
				LegendTitle = Strings.MRPercAndWasteDestination;
				break;
			case MRDashboardType.CO2:
				Tab3BackgroundColor = Color.White;
				HeaderColor = Color.FromHex(m_Co2Color);
				HeaderText = Strings.MRCo2Header;
				PieDiagramTitle = Strings.MRCo2PieDiagramTitle;
				PointsDiagramTitle = Strings.MRCo2PointDiagramTitle;
				LegendTitle = Strings.MRQuantityAndWasteDestination;
				break;
			}
		}

		/// <summary>
		/// Needs ArchivedResultsModel and, for the active mode, its block with YearSummary,
		/// CakeChart and LineChart all set. A null one throws before the charts are rebuilt.
		/// </summary>
		private void UpdateUI()
		{
			ScreenWidth = (GridLength)m_ContentPage.Width;
			OnPropertyChanged ("ScreenWidth");

			// General 
			SelectedYearText = ArchivedResultsModel.Year;
			OnPropertyChanged ("SelectedYearText");

			// Arrows buttons 
			SetNextYearButtonEnabled (ArchivedResultsModel.ExistsNextYear);
			SetPrevYearButtonEnabled (ArchivedResultsModel.ExistsPrevYear);

			var lPieCharts = new List<CakeChart> ();
			var lPointsCharts = new List<LineChart> ();
			var lLineColor = "";

			switch (m_DashboardType)
			{
			case MRDashboardType.TRASH:
				// The comma is swapped for a dot so "1234,5" parses as 1234.5 under the invariant
				// culture. The "0,0.00" format then writes it with grouping and two decimals in
				// the current culture, for example "1,234.50" in English, and it pads small values
				// to two integer digits, so 5.3 becomes "05.30".
				var lTons = double.Parse (ArchivedResultsModel.Tons.YearSummary.Value.Replace (",","."), CultureInfo.InvariantCulture);
				TextInCircle = string.Format ("{0:0,0.00}", lTons) + " " + ArchivedResultsModel.Tons.YearSummary.Unit;
				OnPropertyChanged ("TextInCircle");

				lPieCharts = ArchivedResultsModel.Tons.CakeChart;
				lPointsCharts = ArchivedResultsModel.Tons.LineChart;
				lLineColor = m_TrashColor; 

				// Each legend is matched to a pie slice by color, ignoring case. When no slice
				// matches, Find returns null and reading its Value throws. The catch then blanks
				// the text and sets the value to 0, and a null color on either side ends the same
				// way.
				foreach (GarbageLegends gLegend in ArchivedResultsModel.GarbageLegends)
				{
					try
					{
						var lCakeChart = ArchivedResultsModel.Tons.CakeChart.Find(x => x.Color.ToLower() == gLegend.GarbageColor.ToLower());
						gLegend.FormattedValue = string.Format ("{0:0,0.00}", lCakeChart.Value) + " " + lCakeChart.Unit;
						gLegend.Value = lCakeChart.Value;
					}
					catch (Exception ex)
					{
						gLegend.FormattedValue = "";
						gLegend.Value = 0;
					}
				}
				break;
			case MRDashboardType.GARBAGE:
				// Unlike the other two modes, this summary value is shown as the server sent it,
				// without parsing or formatting.
				TextInCircle = ArchivedResultsModel.Percentages.YearSummary.Value + " " + ArchivedResultsModel.Percentages.YearSummary.Unit;
				OnPropertyChanged ("TextInCircle");

				lPieCharts = ArchivedResultsModel.Percentages.CakeChart;
				lPointsCharts = ArchivedResultsModel.Percentages.LineChart;
				lLineColor = m_GarbageColor;

				foreach (GarbageLegends gLegend in ArchivedResultsModel.GarbageLegends)
				{
					try
					{
						var lCakeChart = ArchivedResultsModel.Percentages.CakeChart.Find(x => x.Color.ToLower() == gLegend.GarbageColor.ToLower());
						gLegend.FormattedValue = string.Format ("{0:0,0.00}", lCakeChart.Value) + " " + lCakeChart.Unit;
						gLegend.Value = lCakeChart.Value;
					}
					catch (Exception ex)
					{
						gLegend.FormattedValue = "";
						gLegend.Value = 0;
					}
				}
				break;
			case MRDashboardType.CO2:
				var lCo2s = double.Parse (ArchivedResultsModel.Co2s.YearSummary.Value.Replace (",","."), CultureInfo.InvariantCulture);
				TextInCircle = string.Format ("{0:0,0.00}", lCo2s) + " " + ArchivedResultsModel.Co2s.YearSummary.Unit;
				OnPropertyChanged ("TextInCircle");

				lPieCharts = ArchivedResultsModel.Co2s.CakeChart;
				lPointsCharts = ArchivedResultsModel.Co2s.LineChart;
				lLineColor = m_Co2Color;

				foreach (GarbageLegends gLegend in ArchivedResultsModel.GarbageLegends)
				{
					try
					{
						var lCakeChart = ArchivedResultsModel.Co2s.CakeChart.Find(x => x.Color.ToLower() == gLegend.GarbageColor.ToLower());
						gLegend.FormattedValue = string.Format ("{0:0,0.00}", lCakeChart.Value) + " " + lCakeChart.Unit;
						gLegend.Value = lCakeChart.Value;
					}
					catch (Exception ex)
					{
						gLegend.FormattedValue = "";
						gLegend.Value = 0;
					}
				}
				break;
			}

			// Sorts from largest to smallest, so unmatched legends with value 0 move to the end.
			// LINQ ordering is stable, so equal values keep the server's order.
			ArchivedResultsModel.GarbageLegends = ArchivedResultsModel.GarbageLegends.OrderByDescending (o => o.Value).ToList();

			var lPieChartEntries = new List<Microcharts.Entry> ();
			foreach (CakeChart lCakeChart in lPieCharts) {
				// Each slice takes its color straight from the server string, so a color
				// SKColor.Parse cannot read would break the whole update.
				lPieChartEntries.Add (new Microcharts.Entry (lCakeChart.Value) { Color = SKColor.Parse (lCakeChart.Color) });
			}

			var lPointsChartEntries = new List<Microcharts.Entry> ();
			foreach (LineChart lLinechart in lPointsCharts) {
				// XAxis becomes the point label and YAxis both the plotted value and its text.
				// Every point uses the mode's single color.
				lPointsChartEntries.Add (new Microcharts.Entry (lLinechart.YAxis) { Label = lLinechart.XAxis, ValueLabel = lLinechart.YAxis.ToString (), Color = SKColor.Parse (lLineColor) });
			}

			// New chart objects are built on each update and replace the previous ones in the
			// views.
			var lPieChart = new DonutChart() { Entries = lPieChartEntries };
			lPieChart.BackgroundColor = SKColor.Parse ("#F4F4F4");
			lPieChart.LabelTextSize = 26;
			m_PieChartView.Chart = lPieChart;

			var lPointsChart = new Microcharts.LineChart(){ Entries = lPointsChartEntries };
			lPointsChart.BackgroundColor = SKColor.Parse ("#F4F4F4");
			lPointsChart.LabelTextSize = 24;
			m_PointsChartView.Chart = lPointsChart;
		}

		/// <summary>
		/// Sends only the selected year, as the PK_YEAR parameter, so every reload depends on
		/// m_SelectedYear being set first.
		/// </summary>
		private void LoadDataAsync()
		{
			var lInformationData = new InformationData ();
			lInformationData.AddParam (ParamsInfo.PK_YEAR, m_SelectedYear.ToString());
			PerformGetAndFillInformation<AchivedResultsResponseResult> (CommandType.COMMANDREQUEST.GET_ACHIVED_RESULTS, lInformationData, true);
		}


		#region SLModelView overrided

		/// <summary>
		/// The base handler runs first. The cast uses "as", so a response of any other type gives
		/// null, and reading .data then throws. m_DataLoaded is set before UpdateUI, so it stays
		/// true even if UpdateUI throws.
		/// </summary>
		protected override void PerformRequestResult<T> (T iResponseResult)
		{
			base.PerformRequestResult<T> (iResponseResult);

			ArchivedResultsModel = (iResponseResult as AchivedResultsResponseResult).data;
			m_DataLoaded = true;

			UpdateUI ();

			OnPropertyChanged ("ArchivedResultsModel");
		}

		/// <summary>
		/// Error code "1" only shows the not-found alert, and other codes go to the base handler.
		/// Here m_SelectedYear keeps the value the arrow handler gave it, while the charts and
		/// arrows stay as the handler and the last successful response left them.
		/// </summary>
		protected override async void PerformErrorRequestResult<T> (T iResponseResult)
		{
			if ((iResponseResult as ResponseResult).errCode == "1")
				await m_ContentPage.DisplayAlert (string.Empty, Strings.MRNotFound, Strings.CloseButton);
			else
				base.PerformErrorRequestResult<T> (iResponseResult);
		}


		#endregion

		/// <summary>
		/// The parameter comes from the view's command parameter. Strings other than the three
		/// listed are ignored.
		/// </summary>
		private void TabbarButtonActionHandle(string iOption)
		{
			switch (iOption)
			{
			case "trash":
				m_TabbedPage.ChangePage (MRDashboardType.TRASH);
				break;
			case "garbage":
				m_TabbedPage.ChangePage (MRDashboardType.GARBAGE);
				break;
			case "co2":
				m_TabbedPage.ChangePage (MRDashboardType.CO2);
				break;
			}
		}

		/// <summary>
		/// Left empty, so page appearance itself starts nothing here. Loading goes through
		/// OnTabPageAppearing.
		/// </summary>
		public override void OnAppearing()
		{
		}

		/// <summary>
		/// The commands have no CanExecute, so the enabled flag is checked here. For example,
		/// moving from 2023 to 2024 turns on "previous" and turns off "next" until the response's
		/// flags replace them.
		/// </summary>
		private void NextYearButtonActionHandle()
		{
			if (!NextYearButtonIsEnable)
				return;

			SetNextYearButtonEnabled (false);
			SetPrevYearButtonEnabled (true);
			m_SelectedYear++;
			LoadDataAsync ();
		}

		private void PrevYearButtonActionHandle()
		{
			if (!PrevYearButtonIsEnable)
				return;

			SetNextYearButtonEnabled (true);
			SetPrevYearButtonEnabled (false);
			m_SelectedYear--;
			LoadDataAsync ();
		}

		private async void ShowPieChartButtonActionHandle()
		{
			if (!ShowPieChartButtonIsEnable)
				return;

			// An offset of zero brings the pie chart, the first in the strip, into view.
			await m_chartsScrollView.ScrollToAsync (0, 0, true);			
		}

		private async void ShowPointsChartButtonActionHandle()
		{
			if (!ShowPointsChartButtonIsEnable)
				return;

			// Scrolls by one page width, using the same width that ChartsScrollViewScrolled
			// compares against.
			await m_chartsScrollView.ScrollToAsync (m_ContentPage.Width, 0, true);

		}

		/// <summary>
		/// The opacity is 1 when enabled and 0.2 when disabled. Both property names are raised so
		/// the bindings refresh together.
		/// </summary>
		private void SetNextYearButtonEnabled(bool iEnabled)
		{
			NextYearButtonIsEnable = iEnabled;
			NextYearButtonOpacity = iEnabled ? 1 : 0.2;

			OnPropertyChanged ("NextYearButtonIsEnable");
			OnPropertyChanged ("NextYearButtonOpacity");
		}

		private void SetPrevYearButtonEnabled(bool iEnabled)
		{
			PrevYearButtonIsEnable = iEnabled;
			PrevYearButtonOpacity = iEnabled ? 1 : 0.2;

			OnPropertyChanged ("PrevYearButtonIsEnable");
			OnPropertyChanged ("PrevYearButtonOpacity");
		}

		private void SetShowPieChartsButtonEnabled(bool iEnabled)
		{
			ShowPieChartButtonIsEnable = iEnabled;
			ShowPiewChartButtonButtonOpacity = iEnabled ? 1 : 0.2;

			OnPropertyChanged ("ShowPieChartButtonIsEnable");
			OnPropertyChanged ("ShowPiewChartButtonButtonOpacity");
		}

		private void SetShowPointshartsButtonEnabled(bool iEnabled)
		{
			ShowPointsChartButtonIsEnable = iEnabled;
			ShowPointsChartButtonButtonOpacity = iEnabled ? 1 : 0.2;

			OnPropertyChanged ("ShowPointsChartButtonIsEnable");
			OnPropertyChanged ("ShowPointsChartButtonButtonOpacity");
		}

		/// <summary>
		/// Past half the page width the points chart counts as shown. With a width of 400, a
		/// ScrollX of 250 is over 200, so the pie button turns on and the points button turns off.
		/// </summary>
		private void ChartsScrollViewScrolled(object sender, ScrolledEventArgs e)
		{
			if (e.ScrollX > m_ContentPage.Width / 2)
			{
				SetShowPieChartsButtonEnabled (true);
				SetShowPointshartsButtonEnabled (false);
			}
			else
			{
				SetShowPieChartsButtonEnabled (false);
				SetShowPointshartsButtonEnabled (true);
			}			
		}

		/// <summary>
		/// The id must parse as an int, but the lookup compares the raw string. "07" passes the
		/// parse yet matches only a legend whose Id is exactly "07". The details page gets the
		/// selected year, not the displayed Year text.
		/// </summary>
		private async void OpenGarbageDetailsPageActionHandle(string iGarbageTypeId)
		{
			int _iGarbageTypeId;
			if (!int.TryParse (iGarbageTypeId, out _iGarbageTypeId))
				return;

			var lGarbage = ArchivedResultsModel.GarbageLegends.Find (x => x.Id == iGarbageTypeId);
			if (lGarbage == null)
				return;
			
			await m_ContentPage.Navigation.PushAsync (new MRGarbageTypeDetailsPage (m_MainFormsPageHelper, lGarbage, m_SelectedYear));			
		}
	}

	/// <summary>
	/// One legend row from the response. UpdateUI overwrites Value and FormattedValue for the
	/// active mode before sorting the rows.
	/// </summary>
	public class GarbageLegends
	{
		public string Id { get; set; }
		public string GarbageName { get; set; }
		public string GarbageColor { get; set; }
		public string Image { get; set; }
		public float Value { get; set; }
		public string FormattedValue { get; set; }
	}

	/// <summary>
	/// One point of the points chart. XAxis is used only as its label text.
	/// </summary>
	public class LineChart
	{
		public string XAxis { get; set; }
		public float YAxis { get; set; }
	}

	/// <summary>
	/// One pie slice. Color is a hex string that both SKColor.Parse and the legend matching in
	/// UpdateUI depend on.
	/// </summary>
	public class CakeChart
	{
		public string Label { get; set; }
		public float Value { get; set; }
		public string Unit { get; set; }
		public string Color { get; set; }
	}

	/// <summary>
	/// Value is text. The trash and CO2 modes parse it with a comma or dot decimal, and the garbage
	/// mode shows it unchanged.
	/// </summary>
	public class YearSummary
	{
		public string Value { get; set; }
		public string Unit { get; set; }
	}

	/// <summary>
	/// The same shape serves the Tons, Co2s and Percentages blocks. UpdateUI reads only the block
	/// for the active mode.
	/// </summary>
	public class TonsData
	{
		public YearSummary YearSummary { get; set; }
		public List<CakeChart> CakeChart { get; set; }
		public List<LineChart> LineChart { get; set; }
	}

	/// <summary>
	/// Year is shown as text without parsing. The two flags set the arrow buttons after each
	/// response.
	/// </summary>
	public class AchivedResultsResponseData
	{
		public string Year { get; set; }
		public bool ExistsNextYear { get; set; }
		public bool ExistsPrevYear { get; set; }
		public TonsData Tons { get; set; }
		public TonsData Co2s { get; set; }
		public TonsData Percentages { get; set; }
		public List<GarbageLegends> GarbageLegends { get; set; }
	}

	/// <summary>
	/// PerformRequestResult reads only the data property of this response.
	/// </summary>
	public class AchivedResultsResponseResult : CoreForms.ResponseResult
	{
		public AchivedResultsResponseData data { get; set; }
	}
}

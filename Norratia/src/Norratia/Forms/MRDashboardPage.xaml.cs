using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// One tab of the environmental impact page; its view model is made by Init, once the tabbed
	/// page knows which dashboard the tab shows.
	/// </summary>
	public partial class MRDashboardPage : ContentPage
	{
		public MRDashboardViewModel ViewModel { get; private set; }

		public MRDashboardPage()
		{
			InitializeComponent();
		}

		public void Init(IMainFormsPageHelper iMainFormsPageHelper, MRTabbedPage iTabbedPage, MRDashboardType iDashboardType)
		{
			ViewModel = new MRDashboardViewModel(this, iMainFormsPageHelper, iTabbedPage, iDashboardType, ChartsScrollView, PieChartView, PointsChartView);
			BindingContext = ViewModel;
		}
	}
}

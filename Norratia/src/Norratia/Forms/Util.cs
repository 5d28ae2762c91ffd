/*
 * Declares enumerations for error handling behaviour, city selection state, dashboard type,
 * feedback choices, point-of-interest kinds and report kinds, plus an interface for opening a
 * point-of-interest detail page or news item.
 */
using System.Xml.Serialization;
using CoreForms;
using Microcharts;
using Newtonsoft.Json;
using SkiaSharp;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public enum ErrorBehaviourCode
	{
		CLOSE_FORMS,
		POP_PAGE,
		POP_MODAL_PAGE,
		DO_NOTHING
	}

	public enum CONFIG_CITY_SELECTION_STATE
	{
		NONE,
		SELECTED,
		GENERIC_CITY
	}

	public enum MRDashboardType
	{
		TRASH,
		GARBAGE,
		CO2
	}

	public enum FeedbackParams
	{
		/// <summary>
		/// Values run 0 through 4 in declaration order.
		/// </summary>
		FEEDBACK0 = 0,
		FEEDBACK1,
		FEEDBACK2,
		FEEDBACK3,
		FEEDBACK4
	}

	public enum PoiType
	{
		CAR_PARKING,
		SWEEPING,
		HOME_ADDRESS
	}

	public interface IPoiListViewModel
	{
		void OpenPoiDetailPage(PoiModel iPoiModel);
		void OpenPoiNews(string iIDNews);
	}

	public enum NEW_REPORT_TYPE
	{
		BULKY,
		PRUNING,
		OTHERS,
		DISSERVICE
	}


}

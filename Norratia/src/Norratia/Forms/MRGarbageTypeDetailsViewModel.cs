/*
 * Shows the storage facilities for one garbage type and year one at a time, with previous and next
 * paging. On first appearance it requests the facility summaries, and PerformRequestResult casts
 * the response, keeps the list and selects the first entry. UpdateUI copies the selected entry
 * into the bound texts, the button opacities, a single map pin and, after a short delay, the map
 * center, raising a change notification for each. The previous and next commands keep the index
 * inside the list and call UpdateUI again.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using CoreForms;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class MRGarbageTypeDetailsViewModel : SLModelView
	{
		/// <summary>
		/// Sent as the request's year parameter; set only in the constructor.
		/// </summary>
		int m_SelectedYear;

		public Command NextButtonCommand { get; private set; }
		public Command PrevButtonCommand { get; private set; }
		public double PrevButtonOpacity { get; private set; } = 1.0;
		public double NextButtonOpacity { get; private set; } = 1.0;

		public GarbageLegends GarbageLegendModel {get; private set; } 
		public string PlantName { get; private set; }
		public string TonsText { get; private set; }
		public string Co2Text { get; private set; }
		public string Description {get; private set; }
		public CenterMapPositionModel CenterMapPosition { get; set; }
		public ObservableCollection<POIsItemListModel> CustomPins { get; set; }

		/// <summary>
		/// Index of the entry on screen; the paging handlers keep it between 0 and Count - 1.
		/// </summary>
		int m_SelectedStorageFacility;
		List<StorageFacilitySummary> m_StorageFacilitySummaries;

		public MRGarbageTypeDetailsViewModel(	ContentPage iContentPage, 
												IMainFormsPageHelper iMainFormPageHelper,
												GarbageLegends iGarbageLegendModel,
												int iSelectedYear) : base (iContentPage, iMainFormPageHelper)
		{
			GarbageLegendModel = iGarbageLegendModel;
			PageTitle = GarbageLegendModel.GarbageName;
			m_SelectedYear = iSelectedYear;

			NextButtonCommand = new Command (NextButtonActionHandle); 
			PrevButtonCommand = new Command (PrevButtonActionHandle); 
		}

		public override void OnAppearing ()
		{
			// The flag limits the request to the first appearance, so coming back to this page
			// neither reloads the data nor resets the selected entry.
			if (!m_PageAlreadyAppeared) {
				LoadDataAsync ();
			}
			m_PageAlreadyAppeared = true;
		}

		void LoadDataAsync()
		{
			InformationData dataInfo = new InformationData ();
			dataInfo.AddParam (ParamsInfo.PK_YEAR, m_SelectedYear.ToString());
			dataInfo.AddParam (ParamsInfo.PK_GARBAGE_ID, GarbageLegendModel.Id);
			// PerformRequestResult casts the response to the type given here.
			PerformGetAndFillInformation<StoreFacilitySummaryResponseResult>(CoreForms.CommandType.COMMANDREQUEST.GET_STORE_FACILITY,
				dataInfo, true); 
		}
			
		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult<T>(iResponseResult);

			m_StorageFacilitySummaries = (iResponseResult as StoreFacilitySummaryResponseResult).Data.StorageFacilitySummaries;
			// With an empty list nothing is shown, and the paging commands stay inert because the
			// index cannot move.
			if (m_StorageFacilitySummaries.Count > 0) {
				m_SelectedStorageFacility = 0;
				UpdateUI ();
			}
		}

		void UpdateUI()
		{
			var storageFacility = m_StorageFacilitySummaries [m_SelectedStorageFacility];
			PlantName = storageFacility.Name;
			TonsText = storageFacility.Tons.Unit + " " + storageFacility.Tons.Value;
			Co2Text = storageFacility.Co2.Unit + " " + storageFacility.Co2.Value;
			Description = storageFacility.Description;

			var plantLatitude = storageFacility.Latitude;
			var plantLongitude = storageFacility.Longitude;

			// Refrescamos botones
			PrevButtonOpacity = (m_SelectedStorageFacility > 0) ? 1.0 : 0.2;
			// Each end of the list dims its button to 0.2; with 3 entries, index 0 gives Prev 0.2
			// and Next 1.0, and index 2 gives Prev 1.0 and Next 0.2.
			NextButtonOpacity = (m_SelectedStorageFacility < m_StorageFacilitySummaries.Count - 1) ? 1.0 : 0.2;

			// Refresh UI
			OnPropertyChanged ("PlantName");
			OnPropertyChanged ("TonsText");
			OnPropertyChanged ("Co2Text");
			OnPropertyChanged ("Description");
			OnPropertyChanged ("PrevButtonOpacity");
			OnPropertyChanged ("NextButtonOpacity");

			// Actualizamos posicion
			var plantPosition = new POIsItemListModel ();
			plantPosition.Latitude = plantLatitude;
			plantPosition.Longitude = plantLongitude;
			plantPosition.Title = PlantName;
			// A new collection replaces the old one, so the map shows only the current plant's
			// pin.
			CustomPins = new ObservableCollection<POIsItemListModel> ();
			CustomPins.Add (plantPosition);
			OnPropertyChanged ("CustomPins");

			// Not awaited, so UpdateUI returns before the map center changes.
			ShowMapDelay (plantPosition);
		}

		void PrevButtonActionHandle(object obj)
		{
			if (m_SelectedStorageFacility > 0) {
				m_SelectedStorageFacility --;
				UpdateUI ();
			}
		}

		void NextButtonActionHandle(object obj)
		{
			// The null check covers a press before the response has arrived; the previous handler
			// needs none because the index is 0 until then.
			if (m_StorageFacilitySummaries != null && m_SelectedStorageFacility < m_StorageFacilitySummaries.Count - 1) {
				m_SelectedStorageFacility ++;
				UpdateUI ();
			}
		}

		async Task ShowMapDelay(POIsItemListModel iPlantPosition)
		{
			// The map center is set 500 ms after the pin, with both a 500 m distance and zoom
			// level 15.
			await Task.Delay (500);
			CenterMapPosition = new CenterMapPositionModel () { 
											Latitude = iPlantPosition.Latitude,
											Longitude = iPlantPosition.Longitude,
											DistanceInMeters = 500,
											DistanceInZoomLevel = 15};
			OnPropertyChanged ("CenterMapPosition");
		}
	}
}

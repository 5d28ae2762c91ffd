/*
 * Runs the first step of a new-report flow. On first appearance it logs an analytics view and
 * requests the form configuration for the report type. The response either forwards straight to a
 * later page (pruning, bulky) or fills the type picker and header (disservice, others). Submit
 * validates the chosen type and the description, then pushes the personal-data page.
 * `ReportsModel`, built in the constructor from stored user info, and `FormConfigData`, set when
 * the response arrives, are handed to each next page. `FormConfigData` stays unset until the
 * request returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using CoreForms;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Settings;

namespace Norratia.Forms
{
	public class NewReportDescriptionAndTypeViewModel : NewReportAbstractViewModel
	{
		/// <summary>
		/// -1 means no type chosen. `Validate` rejects -1, and submit uses any other value as an
		/// index into `FormConfigData.Types`.
		/// </summary>
		private int m_SelectedIndex;

		public string SelectedValue { get; set; }
		public List<string> ItemSource { get; set; }

		public bool TypeErrorIsVisible { get; private set; }
		public bool DescriptionErrorIsVisible { get; private set; }
		public bool LoadingIsVisible { get; private set; }
		public bool InterfaceIsVisible { get; private set; }
        public NewReportDescriptionAndTypeViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper, NEW_REPORT_TYPE iReportType) : base(iContentPage, iMainFormsPAgeHelper)
		{
			// Runs first so `ReportsModel` exists before any command or response handler touches
			// it.
			LoadReportsData();

			SetPage1Indicator(false);

			BackButtonCommand = new Command(BackButtonHandleAction);
			SubmitButtonCommand = new Command(SubmitButtonHandleAction);

			m_SelectedIndex = -1;

			TypeErrorIsVisible = false;
			DescriptionErrorIsVisible = false;

			ReportType = iReportType;
			LoadingIsVisible = true;
			InterfaceIsVisible = false;

			SetPage1Indicator(false);
		}

		public override void OnAppearing ()
		{
			// Xamarin.Forms raises `OnAppearing` again when the user navigates back to this page.
			// Without the guard, the form request and its automatic navigation would repeat.
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;

			if (ReportType == NEW_REPORT_TYPE.DISSERVICE)
			{
				GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.NEW_REPORT);

				PerformGetAndFillInformation<FormTypeResponseResult>(CommandType.COMMANDREQUEST.GET_FORM_TYPE_DISSERVICE, null, false);	
			}
			else if (ReportType == NEW_REPORT_TYPE.BULKY)
			{
				GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.CALL_SERVICE_BULKY);

				PerformGetAndFillInformation<FormTypeResponseResult>(CommandType.COMMANDREQUEST.GET_FORM_TYPE_BULKY, null, false);	
			}
			else if (ReportType == NEW_REPORT_TYPE.PRUNING)
			{
				GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.CALL_SERVICE_PRUNING);

				PerformGetAndFillInformation<FormTypeResponseResult>(CommandType.COMMANDREQUEST.GET_FORM_TYPE_PRUNING, null, false);	
			}
			else if (ReportType == NEW_REPORT_TYPE.OTHERS)
			{
				GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.CALL_SERVICE_OTHERS);

				PerformGetAndFillInformation<FormTypeResponseResult>(CommandType.COMMANDREQUEST.GET_FORM_TYPE_OTHER, null, false);	
			}
		}

		/// <summary>
		/// Expects the response to be a `FormTypeResponseResult`, since `data` is read from the
		/// cast result.
		/// </summary>
		protected async override void PerformRequestResult<T> (T iResponseResult)
		{
			base.PerformRequestResult<T>(iResponseResult);

			FormConfigData = (iResponseResult as FormTypeResponseResult).data;

			if (ReportType == NEW_REPORT_TYPE.PRUNING)
			{
				// With MaxBags 0 and MaxBundles 2 this pushes the bundles-and-bags page. With both
				// at 0 it skips straight to personal data.
				if (FormConfigData.MaxBags > 0 || FormConfigData.MaxBundles > 0)
				{
					await m_ContentPage.Navigation.PushAsync(new NewReportBundlesAndBagsPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
				}
				else
				{
					await m_ContentPage.Navigation.PushAsync(new NewReportPersonalDataPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));	
				}
			}
			else if (ReportType == NEW_REPORT_TYPE.BULKY)
			{
				await m_ContentPage.Navigation.PushAsync(new NewReportPersonalDataPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
			}
			else
			{
				// Labels are added in `Types` order, so picker position i matches `Types[i]` when
				// submit looks up the id.
				ItemSource = new List<string>();
				foreach (ItemModel iter in FormConfigData.Types)
				{
					ItemSource.Add(iter.Label);
				}

				LoadingIsVisible = false;
				InterfaceIsVisible = true;

				// These properties have no notifying setters, so the bindings are refreshed by
				// hand here.
				OnPropertyChanged ("ItemSource");
				OnPropertyChanged ("LoadingIsVisible");
				OnPropertyChanged ("InterfaceIsVisible");

				// The header is replaced only when both texts are non-empty. A title with an empty
				// subtitle leaves the existing header unchanged.
				if (!string.IsNullOrEmpty(FormConfigData.TitleText) && !string.IsNullOrEmpty(FormConfigData.SubtitleText))
				{
					HeaderTitle = FormConfigData.TitleText;
					HeaderSubtitle = FormConfigData.SubtitleText;
					HeaderSubtitleIsVisible = true;

					OnPropertyChanged ("HeaderTitle");
					OnPropertyChanged ("HeaderSubtitle");
					OnPropertyChanged ("HeaderSubtitleIsVisible");
				}
			}
		}

		protected override void PerformErrorRequestResult<T> (T iResponseResult)
		{
			base.PerformErrorRequestResult<T>(iResponseResult);

			// After a failed request the loading view is still hidden and the interface shown, so
			// the user is not left on a spinner.
			LoadingIsVisible = false;
			InterfaceIsVisible = true;

			OnPropertyChanged ("LoadingIsVisible");
			OnPropertyChanged ("InterfaceIsVisible");
		}

		public int SelectedIndex
		{
			get { return (m_SelectedIndex); }
			set { m_SelectedIndex = value; }
		}

		/// <summary>
		/// Both checks always run, so both errors can show together. For example, index -1 and
		/// description "ab" (length 2) make both visible and return false.
		/// `ReportsModel.Description` must be non-null here.
		/// </summary>
		private bool Validate()
		{
			TypeErrorIsVisible = false;
			DescriptionErrorIsVisible = false;

			if(SelectedIndex == -1)
			{
				TypeErrorIsVisible = true;
			}

			if (ReportsModel.Description.Length < 3)
			{
				DescriptionErrorIsVisible = true;
			}

			OnPropertyChanged ("TypeErrorIsVisible");
			OnPropertyChanged ("DescriptionErrorIsVisible");

			return(!TypeErrorIsVisible && !DescriptionErrorIsVisible);
		}

		private void LoadReportsData()
		{
			ReportsModel = new ReportsModel();

			UserInfoModel userInfoModel = FrontController.Instance.GetUserInfoModel();

			// The name is copied only for a user with an id. The position fields are copied in
			// every case.
			if (!string.IsNullOrEmpty(userInfoModel.UserID))
			{
				ReportsModel.FirstName = userInfoModel.WintarifName;
				ReportsModel.SecondName = userInfoModel.WintarifSurname;
			}

			ReportsModel.Position.Latitude = userInfoModel.Latitude;
			ReportsModel.Position.Longitude = userInfoModel.Longitude;
			ReportsModel.Position.Description = userInfoModel.Address;
		}

		public async void BackButtonHandleAction(object obj)
		{
			// `DisplayAlert` returns true when the Exit button is chosen.
			var answer = await m_ContentPage.DisplayAlert(Strings.ReportExitConfirmTitle, Strings.ReportExitConfirmMessage, Strings.Exit, Strings.Cancell);

			if (answer)
			{
				m_MainFormsPageHelper.ClosePage(null);
			}
		}

		async private void SubmitButtonHandleAction(object obj)
		{
			if (Validate())
			{
				// Safe to index here only because `Validate` has already excluded -1.
				ReportsModel.TypeId = FormConfigData.Types[m_SelectedIndex].Id;

				await m_ContentPage.Navigation.PushAsync(new NewReportPersonalDataPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
			}
		}
	}
}

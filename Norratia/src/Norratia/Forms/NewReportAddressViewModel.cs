/*
 * Address step of the new-report wizard. The address comes from a separate map page opened by
 * OpenMapCommand. When that page's view model sends the reload message, this one shows a busy
 * indicator, re-reads the report's position description into PlaceholderText and validates again.
 * Submit goes ahead only when that description is non-empty, then pushes the next step chosen by
 * report type, passing on the same report model and configuration.
 */
using Microcharts.Forms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Settings;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Norratia.Forms
{
    public class NewReportAddressViewModel : NewReportAbstractViewModel
    {
        public bool AddressErrorIsVisible { get; private set; }

        public bool ActivityIndicatorIsVisible { get; private set; }

        public NewReportAddressViewModel(ContentPage iContentPage, ReportsModel iReportsModel, IMainFormsPageHelper iMainFormsPAgeHelper, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType) : base(iContentPage, iMainFormsPAgeHelper)
        {
            HeaderTitle = Strings.ReportAddressPageTitle;
            HeaderSubtitleIsVisible = false;

            ReportsModel = iReportsModel;

            FormConfigData = iFormConfigData;
            ReportType = iReportType;

            BackButtonCommand = new Command(BackButtonHandleAction);
            SubmitButtonCommand = new Command(SubmitButtonHandleAction);

            // Subscribed per instance with this as the subscriber; the handler runs for every
            // reload message sent by a SelectReportPositionFromMapViewModel.
            MessagingCenter.Subscribe<SelectReportPositionFromMapViewModel>(this, CoreForms.ParamsInfo.MSG_RELOAD_AFTER_ADDRESS_SELECTION, ReloadAfterAddressSelectedFromMap);

            // Step position by type: BULKY is step 2 of three. PRUNING is step 2 of three when
            // MaxBags and MaxBundles are both 0, but step 3 of four when either is non-zero, e.g.
            // MaxBags 2. Every other type is step 3 of four.
            if (ReportType == NEW_REPORT_TYPE.BULKY)
            {
                SetPage2Indicator(true);
            }
            else if (ReportType == NEW_REPORT_TYPE.PRUNING)
            {
                if (FormConfigData.MaxBags == 0 && FormConfigData.MaxBundles == 0)
                {
                    SetPage2Indicator(true);
                    return;
                }

                SetPage3Indicator();
            }
            else
            {
                SetPage3Indicator();
            }
        }

        public override void OnAppearing()
        {
            if (m_PageAlreadyAppeared)
            {
                return;
            }

            m_PageAlreadyAppeared = true;
        }

        private bool Validate()
        {
            // Reset first so an earlier error clears once the description is filled in; a null or
            // empty description shows it again.
            AddressErrorIsVisible = false;

            if (string.IsNullOrEmpty(ReportsModel.Position.Description))
            {
                AddressErrorIsVisible = true;
            }

            OnPropertyChanged("AddressErrorIsVisible");

            return !AddressErrorIsVisible;
        }

        #region Handle Action
        async void BackButtonHandleAction(object obj)
        {
            await m_ContentPage.Navigation.PopAsync();
        }

        async void SubmitButtonHandleAction(object obj)
        {
            if (!Validate())
            {
                return;
            }

            // BULKY goes to images with descriptions, PRUNING and OTHERS go to a single image, and
            // DISSERVICE goes to images. A type matching none of these stays on this page.
            if (ReportType == NEW_REPORT_TYPE.BULKY)
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportImagesAndDescriptionsPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
            }
            else if (ReportType == NEW_REPORT_TYPE.PRUNING)
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportSingleImagePage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
            }
            else if (ReportType == NEW_REPORT_TYPE.OTHERS)
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportSingleImagePage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
            }
            else if (ReportType == NEW_REPORT_TYPE.DISSERVICE)
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportImagesPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
            }
        }


        async void OpenMapHandleAction()
        {
            await m_ContentPage.Navigation.PushAsync(new SelectReportPositionFromMapPage(m_MainFormsPageHelper, ReportsModel));
        }
        #endregion

        #region "Properties"

        public string PlaceholderText
        {
            get
            {

                // Computed on each read with no backing field, so the screen shows a new value
                // only when a PlaceholderText change is raised, as the reload handler does.
                if (string.IsNullOrEmpty(ReportsModel.Position.Description))
                {
                    return Strings.SelectAddressFromMapPlaceholder;
                }
                else
                {
                    return ReportsModel.Position.Description;
                }
            }
        }
        #endregion


        #region "Message Events"
        async void ReloadAfterAddressSelectedFromMap(SelectReportPositionFromMapViewModel iReload)
        {
            ActivityIndicatorIsVisible = true;
            OnPropertyChanged("ActivityIndicatorIsVisible");

            // A fixed 2000 ms wait, with the indicator shown, before the description is read
            // again.
            await Task.Delay(2000);

            OnPropertyChanged("PlaceholderText");

            Validate();

            ActivityIndicatorIsVisible = false;
            OnPropertyChanged("ActivityIndicatorIsVisible");

        }
        #endregion

        #region "Commands"
        public Command OpenMapCommand
        {
            get
            {
                // Each read builds a new Command instance around the same handler.
                return new Command(OpenMapHandleAction);
            }
        }
        #endregion
    }
}

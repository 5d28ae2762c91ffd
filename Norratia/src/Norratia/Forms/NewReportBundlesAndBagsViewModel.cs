/*
 * Runs the step of a new report where the user enters bundle and bag counts. It takes the report,
 * the form configuration and the report type from the previous page. A limit of zero hides the
 * matching entry and chooses the disclaimer text. Submit validates the counts and pushes the
 * personal data page with the same report, configuration and type objects, so entered values carry
 * forward. Back asks for confirmation before closing the whole flow.
 */
namespace Norratia.Forms
{
    using System;

    using Newtonsoft.Json;

    using Xamarin.Forms;

    using CoreForms;

    public class NewReportBundlesAndBagsViewModel : NewReportAbstractViewModel
    {
        public bool BundlesErrorIsVisible        { get; private set; }
        public bool BagsErrorIsVisible           { get; private set; }

        public string BundlesErrorText { get; private set; }
        public string BagsErrorText    { get; private set; }

        public string PruningDiscaimer { get; private set; }

        /// <summary>
        /// An entry is shown, and validated, only when its limit is above zero.
        /// </summary>
        public bool BundlesEntryIsVisible => FormConfigData.MaxBundles > 0;

       public bool BagsEntryIsVisible => FormConfigData.MaxBags > 0;

        public NewReportBundlesAndBagsViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper, ReportsModel iReportsModel, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType) : base(iContentPage, iMainFormsPAgeHelper)
        {
            BackButtonCommand = new Command(BackButtonHandleAction);
            SubmitButtonCommand = new Command(SubmitButtonHandleAction);

            ReportsModel = iReportsModel;
            ReportType = iReportType;
            FormConfigData = iFormConfigData;

            HeaderTitle = FormConfigData.TitleText;
            HeaderSubtitle = FormConfigData.SubtitleText;
            HeaderSubtitleIsVisible = true;
            
            // The disclaimer depends on which limits are zero. For example, MaxBags 0 with
            // MaxBundles 4 gives the bundles-only text with 4, and MaxBags 3 with MaxBundles 0
            // gives the bags-only text with 3. Two nonzero limits give the combined text. When
            // both are zero, the first branch wins with 0.
            if (FormConfigData.MaxBags == 0)
            {
                PruningDiscaimer = string.Format(Strings.NewReportMaxBundlesDisclaimer, FormConfigData.MaxBundles);
            }
            else if (FormConfigData.MaxBundles == 0)
            {
                PruningDiscaimer = string.Format(Strings.NewReportMaxBagsDisclaimer, FormConfigData.MaxBags);
            }
            else
            {
                PruningDiscaimer = string.Format(Strings.NewReportPruningDisclaimer, FormConfigData.MaxBags, FormConfigData.MaxBundles);
            }

            // The bag error text is filled in ahead of time, while BundlesErrorText stays unset
            // until Validate assigns it.
            BagsErrorText = string.Format(Strings.NewReportMaxBagsError, FormConfigData.MaxBags);

            SetPage1Indicator(false);
        }

        async public void BackButtonHandleAction(object obj)
        {
            // The result is true only when the Exit button is chosen; Cancel leaves the user on
            // this page.
            var result = await m_ContentPage.DisplayAlert(Strings.ReportExitConfirmTitle, Strings.ReportExitConfirmMessage, Strings.Exit, Strings.Cancell);

            if (result)
            {
                m_MainFormsPageHelper.ClosePage();
            }
        }

        async void SubmitButtonHandleAction(object obj)
        {
            if (Validate())
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportPersonalDataPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));
            }
        }

        bool Validate()
        {
            // Both error flags are cleared first, so errors from an earlier submit vanish once the
            // input is corrected.
            var valid = true;

            BundlesErrorIsVisible = false;
            BagsErrorIsVisible = false;

            int bundles = 0, bags = 0;

            // A failed TryParse sets its out value to 0, so empty or non-numeric text counts as
            // zero and passes. Text such as "-2" parses and takes the negative branch.
            int.TryParse(ReportsModel.Bundles, out bundles);
            int.TryParse(ReportsModel.Bags, out bags);

            if (BundlesEntryIsVisible)
            {
                if (bundles < 0)
                {
                    valid = false;

                    BundlesErrorText = Strings.RequiredEntryError;
                    BundlesErrorIsVisible = true;
                }
                else if (bundles > FormConfigData.MaxBundles)
                {
                    valid = false;

                    BundlesErrorIsVisible = true;
                    BundlesErrorText = string.Format(Strings.NewReportMaxBundlesError, FormConfigData.MaxBundles);
                }
            }

            if (BagsEntryIsVisible)
            {
                if (bags < 0)
                {
                    valid = false;
                    BagsErrorIsVisible = true;
                    BagsErrorText = Strings.RequiredEntryError;
                }
                else if (bags > FormConfigData.MaxBags)
                {
                    valid = false;
                    BagsErrorIsVisible = true;
                    BagsErrorText = string.Format(Strings.NewReportMaxBagsError, FormConfigData.MaxBags);
                }
            }

            // All four properties are notified together because their private setters raise
            // nothing themselves.
            OnPropertyChanged("BundlesErrorIsVisible");
            OnPropertyChanged("BagsErrorIsVisible");
            OnPropertyChanged("BundlesErrorText");
            OnPropertyChanged("BagsErrorText");

            return valid;
        }
    }
}

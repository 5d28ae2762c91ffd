/*
 * Collects and checks the reporter's personal data for a new report, then moves on to the address
 * step. The page builds its view model with a reference to itself, so the view model can show
 * alerts and push or pop pages. Which fields are required comes either from the report's selected
 * type (DISSERVICE and OTHERS) or from the form configuration (all other report types). On submit,
 * Validate sets the error flags and texts for the bound UI and raises their change notifications;
 * only a clean pass pushes the address page, reusing the same ReportsModel.
 */
using System;
using System.Text.RegularExpressions;
using CoreForms;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public partial class NewReportPersonalDataPage : ContentPage
    {
        private NewReportPersonalDataViewModel m_ViewModel;

        public NewReportPersonalDataPage(IMainFormsPageHelper iFormsHelper, ReportsModel iReportsModel, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType)
        {
            InitializeComponent();
            // Passing the page lets the view model call DisplayAlert and Navigation on it.
            m_ViewModel = new NewReportPersonalDataViewModel(this, iFormsHelper, iReportsModel, iFormConfigData, iReportType);
            BindingContext = m_ViewModel;
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }

        /// <summary>
        /// Returning true stops the platform from popping the page itself, so the view model's back
        /// logic (confirm-and-close or pop) decides.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            m_ViewModel.BackButtonCommand.Execute(null);
            return true;
        }
    }

    public class NewReportPersonalDataViewModel : NewReportAbstractViewModel
    {
        /// <summary>
        /// These setters raise no change notification; Validate raises it for each flag and error
        /// text once it has set them, so any other code changing them must do the same.
        /// </summary>
        public bool FirstNameErrorIsVisible { get; private set; }
        public bool LastNameErrorIsVisible { get; private set; }
        public bool EmailErrorIsVisible { get; private set; }
        public bool TelephoneErrorIsVisible { get; private set; }
        public bool UserCodeErrorIsVisible { get; private set; }
        public string EmailErrorText { get; private set; }
        public string TelephoneErrorText { get; private set; }
        public bool UserCodeEntryIsVisible { get; private set; }

        string m_validEmailPattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|"
                                    + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)"
                                    + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";

        ItemModel m_SelectedType;
        Regex m_EmailRegex;

        public NewReportPersonalDataViewModel (ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper, ReportsModel iReportsModel, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType) : base(iContentPage, iMainFormsPAgeHelper)
        {
            BackButtonCommand = new Command(BackButtonHandleAction);
            SubmitButtonCommand = new Command(SubmitButtonHandleAction);

            ReportsModel = iReportsModel;
            ReportType = iReportType;
            FormConfigData = iFormConfigData;

            m_EmailRegex = new Regex(m_validEmailPattern, RegexOptions.IgnoreCase);

            // For these two types the requirements come from the chosen type, found by
            // ReportsModel.TypeId. List.Find returns null when no type matches, so TypeId must
            // name an entry of FormConfigData.Types before this page is built.
            if(ReportType == NEW_REPORT_TYPE.DISSERVICE || ReportType == NEW_REPORT_TYPE.OTHERS)
            {
                m_SelectedType = FormConfigData.Types.Find(x => x.Id == ReportsModel.TypeId);
                UserCodeEntryIsVisible = m_SelectedType.UserCodeRequired;
            }
            else
            {
                UserCodeEntryIsVisible = FormConfigData.UserCodeRequired;
            }

            InitUI();
        }

        /// <summary>
        /// Only records the first appearance; later appearances return early and change nothing.
        /// </summary>
        public override void OnAppearing ()
        {
            if(m_PageAlreadyAppeared)
            {
                return;
            }
            m_PageAlreadyAppeared = true;    
        }

        private void InitUI ()
        {
            // Header and step indicator depend on whether this is the report's first step. BULKY,
            // and PRUNING with no bag and no bundle limits, show the form's own title and subtitle
            // as page 1. All others show the personal-data title as page 2. For example, MaxBags 0
            // and MaxBundles 3 takes the second branch.
            switch (ReportType)
            {
                case NEW_REPORT_TYPE.BULKY:
                    HeaderTitle = FormConfigData.TitleText;
                    HeaderSubtitle = FormConfigData.SubtitleText;
                    HeaderSubtitleIsVisible = true;
                    SetPage1Indicator(true);
                    break;
                case NEW_REPORT_TYPE.PRUNING:
                    if(FormConfigData.MaxBags == 0 && FormConfigData.MaxBundles == 0)
                    {
                        HeaderTitle = FormConfigData.TitleText;
                        HeaderSubtitle = FormConfigData.SubtitleText;
                        HeaderSubtitleIsVisible = true;
                        SetPage1Indicator(true);
                    }
                    else
                    {
                        HeaderTitle = Strings.ReportsPagePersonalDataTitle;
                        HeaderSubtitleIsVisible = false;
                        SetPage2Indicator(false);
                    }
                    break;
                default:
                    HeaderTitle = Strings.ReportsPagePersonalDataTitle;
                    HeaderSubtitleIsVisible = false;
                    SetPage2Indicator(false);
                    break;
            }
        }

        /// <summary>
        /// On the first page, back asks for confirmation and closes the whole report flow only if
        /// the user picks Exit. Otherwise it just pops to the previous step.
        /// </summary>
        public async void BackButtonHandleAction (object obj)
        {
            if(IsFirstPage)
            {
                var lResult = await m_ContentPage.DisplayAlert(Strings.ReportExitConfirmTitle, Strings.ReportExitConfirmMessage, Strings.Exit, Strings.Cancell);
                if(lResult)
                {
                    m_MainFormsPageHelper.ClosePage(null);
                }                
                return;
            }
            await m_ContentPage.Navigation.PopAsync();
        }

        private async void SubmitButtonHandleAction (object obj)
        {
            if(Validate())
            {
                // The address page gets the same ReportsModel instance, so the data entered here
                // carries forward.
                await m_ContentPage.Navigation.PushAsync(new NewReportAddressPage(m_MainFormsPageHelper, ReportsModel, FormConfigData, ReportType));                
            }
        }

        private bool Validate ()
        {
            // All flags are cleared first so errors from an earlier submit vanish once fixed. The
            // checks do not stop at the first failure, so every invalid field is flagged in one
            // pass.
            FirstNameErrorIsVisible = false;
            LastNameErrorIsVisible = false;
            EmailErrorIsVisible = false;
            TelephoneErrorIsVisible = false;
            UserCodeErrorIsVisible = false;

            bool lValidationPassed = true;

            if (ReportType == NEW_REPORT_TYPE.DISSERVICE || ReportType == NEW_REPORT_TYPE.OTHERS)
            {
                if(m_SelectedType.FirstNameRequired && string.IsNullOrEmpty(ReportsModel.FirstName))
                {
                    lValidationPassed = false;
                    FirstNameErrorIsVisible = true;
                }
                if(m_SelectedType.SecondNameRequired && string.IsNullOrEmpty(ReportsModel.SecondName))
                {
                    lValidationPassed = false;
                    LastNameErrorIsVisible = true;
                }
                // The format check runs only when the required-but-empty case does not apply. An
                // empty optional email passes because IsValidEmail treats empty as valid.
                if(m_SelectedType.EmailRequired && string.IsNullOrEmpty(ReportsModel.Email))
                {                    
                    lValidationPassed = false;
                    EmailErrorText = Strings.RequiredEntryError;
                    EmailErrorIsVisible = true;
                }
                else if (!IsValidEmail(ReportsModel.Email))
                {
                    lValidationPassed = false;
                    EmailErrorText = Strings.EmailValidationError;
                    EmailErrorIsVisible = true;
                }
                // Telephone follows the same pattern: the required-but-empty case takes
                // precedence, and otherwise a non-empty value must pass IsValidTelephone.
                if (m_SelectedType.TelephoneRequired && string.IsNullOrEmpty(ReportsModel.Telephone))
                {
                    lValidationPassed = false;
                    TelephoneErrorText = Strings.RequiredEntryError;
                    TelephoneErrorIsVisible = true;
                }
                else if (!IsValidTelephone(ReportsModel.Telephone))
                {
                    lValidationPassed = false;
                    TelephoneErrorText = Strings.PhoneNumberValidationError;
                    TelephoneErrorIsVisible = true;
                }
                if(m_SelectedType.UserCodeRequired && string.IsNullOrEmpty(ReportsModel.UserCode))
                {
                    lValidationPassed = false;
                    UserCodeErrorIsVisible = true;
                }
            }
            else
            {
                if(FormConfigData.FirstNameRequired && string.IsNullOrEmpty(ReportsModel.FirstName))
                {
                    lValidationPassed = false;
                    FirstNameErrorIsVisible = true;
                }
                if(FormConfigData.SecondNameRequired && string.IsNullOrEmpty(ReportsModel.SecondName))
                {
                    lValidationPassed = false;
                    LastNameErrorIsVisible = true;
                }
                if(FormConfigData.EmailRequired && string.IsNullOrEmpty(ReportsModel.Email))
                {                    
                    lValidationPassed = false;
                    EmailErrorText = Strings.RequiredEntryError;
                    EmailErrorIsVisible = true;
                }
                else if (!IsValidEmail(ReportsModel.Email))
                {
                    lValidationPassed = false;
                    EmailErrorText = Strings.EmailValidationError;
                    EmailErrorIsVisible = true;
                }
                if (FormConfigData.TelephoneRequired && string.IsNullOrEmpty(ReportsModel.Telephone))
                {
                    lValidationPassed = false;
                    TelephoneErrorText = Strings.RequiredEntryError;
                    TelephoneErrorIsVisible = true;
                }
                else if (!IsValidTelephone(ReportsModel.Telephone))
                {
                    lValidationPassed = false;
                    TelephoneErrorText = Strings.PhoneNumberValidationError;
                    TelephoneErrorIsVisible = true;
                }
                if(FormConfigData.UserCodeRequired && string.IsNullOrEmpty(ReportsModel.UserCode))
                {
                    lValidationPassed = false;
                    UserCodeErrorIsVisible = true;
                }
            }

            // Notifications are raised together here because the property setters raise none
            // themselves.
            OnPropertyChanged ("EmailErrorText");
            OnPropertyChanged ("TelephoneErrorText");
            OnPropertyChanged ("FirstNameErrorIsVisible");
            OnPropertyChanged ("LastNameErrorIsVisible");
            OnPropertyChanged ("EmailErrorIsVisible");
            OnPropertyChanged ("TelephoneErrorIsVisible");
            OnPropertyChanged ("UserCodeErrorIsVisible");
            
            return lValidationPassed;
        }

        private bool IsValidEmail(string iEmail)
        {
            // Empty is accepted here; whether the field is required is decided by the caller.
            if (string.IsNullOrEmpty(iEmail))
            {
                return true;
            }

            return m_EmailRegex.IsMatch(iEmail);
        }

        /// <summary>
        /// A number is valid if it is empty, or if it has at least 5 characters and parses as a
        /// 64-bit integer. "1234" fails on length, and "555-1234" fails to parse. Twenty digits
        /// overflow Int64, and the exception is caught as invalid. Leading and trailing whitespace,
        /// and a leading sign, are allowed by the parse and count toward the length.
        /// </summary>
        private bool IsValidTelephone (string iTelephoneNumber)
        {
            if(string.IsNullOrEmpty(iTelephoneNumber))
            {
                return true;
            }
            if(iTelephoneNumber.Length < 5)
            {
                return false;
            }
            try
            {
                long lTelephoneLong = Convert.ToInt64(iTelephoneNumber);
            }
            catch(Exception e)
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Runs the page where the user picks a call service: bulky pickup, pruning, or other. On its first
 * appearance it asks the server which services are active, and the reply sets the three button
 * visibility flags. Each button pushes the report description page with its matching report type.
 * Bulky is the exception: it first offers the wall, and if the user accepts, it closes the whole
 * flow and sends a message instead. The back command closes the flow through the shared page
 * helper.
 */
namespace Norratia.Forms
{
    using System;

    using Newtonsoft.Json;

    using Xamarin.Forms;

    using CoreForms;


    using Plugin.Media.Abstractions;
    using Plugin.Media;

    public class CallServiceSelectionViewModel : NewReportAbstractViewModel
    {
        public Command OpenBulkyFormCommand { get; private set; }
        public Command OpenPruningFormCommand { get; private set; }
        public Command OpenExtraFormCommand { get; private set; }

        public bool BulkyButtonIsVisible { get; private set; }
        public bool PruningButtonIsVisible { get; private set; }
        public bool ExtrordinaryButtonIsVisible { get; private set; }

        public CallServiceSelectionViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper) : base(iContentPage, iMainFormsPAgeHelper)
        {
            BackButtonCommand = new Command(BackButtonHandleAction);
            OpenBulkyFormCommand = new Command(OpenBulkyFormActionHandle);
            OpenPruningFormCommand = new Command(OpenPruningFormActionHandle);
            OpenExtraFormCommand = new Command(OpenExtraFormActionHandle);

            HeaderTitle = Strings.CallServiceTitle;
        }

        public override void OnAppearing()
        {
            // Only the first appearance sends the request, so coming back from a pushed form page
            // does not fetch the active services again.
            if (m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;

            PerformGetAndFillInformation<CallServicesActiveResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_CALL_SERVICE_ACTIVED, new InformationData());
        }


        /// <summary>
        /// The result is expected to be a CallServicesActiveResponseResult with non-null data; the
        /// `as` cast gives null for any other type, and reading data then throws.
        /// </summary>
        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            ExtrordinaryButtonIsVisible = (iResponseResult as CallServicesActiveResponseResult).data.Extraordinary;
            BulkyButtonIsVisible        = (iResponseResult as CallServicesActiveResponseResult).data.Bulky;
            PruningButtonIsVisible      = (iResponseResult as CallServicesActiveResponseResult).data.Pruning;

            // The flag setters are private and raise no notification, so these calls are what
            // refresh the bound buttons; each string must match its property name exactly.
            OnPropertyChanged("ExtrordinaryButtonIsVisible");
            OnPropertyChanged("BulkyButtonIsVisible");
            OnPropertyChanged("PruningButtonIsVisible");
        }

        protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            base.PerformErrorRequestResult(iResponseResult);
        }

        /// <summary>
        /// Bulky pickup offers the wall first. Confirming closes this page and sends
        /// MSG_OPEN_WALL with true instead of opening the form.
        /// </summary>
        async void OpenBulkyFormActionHandle(object obj)
        {
            var result = await m_ContentPage.DisplayAlert(Strings.OpenWallAlertTitle, Strings.OpenWallAlertMessage, Strings.OpenWallAlertConfirmButton, Strings.OpenWallAlertCancelButton);

            // DisplayAlert returns false for the cancel button, so declining the wall opens the
            // bulky report form.
            if (!result)
            {
                await m_ContentPage.Navigation.PushAsync(new NewReportDescriptionAndTypePage(m_MainFormsPageHelper, NEW_REPORT_TYPE.BULKY));
            }
            else
            {
                // The flow is closed before the message goes out, so whatever handles
                // MSG_OPEN_WALL runs after this page is gone.
                m_MainFormsPageHelper.ClosePage();
                MessagingCenter.Send<CallServiceSelectionViewModel, bool>(this, ParamsInfo.MSG_OPEN_WALL, true);
            }
            
        }

        async void OpenPruningFormActionHandle(object obj)
        {
            await m_ContentPage.Navigation.PushAsync(new NewReportDescriptionAndTypePage(m_MainFormsPageHelper, NEW_REPORT_TYPE.PRUNING));
        }

        async void OpenExtraFormActionHandle(object obj)
        {
            await m_ContentPage.Navigation.PushAsync(new NewReportDescriptionAndTypePage(m_MainFormsPageHelper, NEW_REPORT_TYPE.OTHERS));
        }

        /// <summary>
        /// Back closes the whole flow through the helper, not just this page on the navigation
        /// stack.
        /// </summary>
        async void BackButtonHandleAction(object obj)
        {
            m_MainFormsPageHelper.ClosePage();
        }
    }
}

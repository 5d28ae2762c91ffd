/*
 * Base view-model for Xamarin.Forms pages that fetch data through FrontController and show errors
 * with alerts. A derived page calls PerformGetAndFillInformation with a request key and arguments,
 * and a loading HUD appears. The request runs as a continuation of a stored task, and its result
 * is handled on the main thread: success goes to PerformRequestResult and failure to
 * PerformErrorRequestResult, after which IsBusy is cleared. Error alerts are followed by a
 * configurable navigation step (close forms, pop page or pop modal page), and the toolbar close
 * button uses its own separate behaviour code.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using CoreForms;
using System.Xml.Serialization;
using Plugin.Share;

namespace Norratia.Forms
{
    public abstract class SLModelView : INotifyPropertyChanged
    {
        protected InformationData m_FormsArgs;
        protected ContentPage m_ContentPage;

        protected IMainFormsPageHelper m_MainFormsPageHelper;

        /// <summary>
        /// Navigation step run by the toolbar close command; it is independent of the two error
        /// behaviour codes below.
        /// </summary>
        protected ErrorBehaviourCode m_OnBackBehaviourCode;

        protected IProgressHUD m_ProgressHUD;

        protected bool m_PageAlreadyAppeared;
        /// <summary>
        /// False only until the first loading HUD is shown; later loads use a 5-second toast
        /// instead of the full progress HUD. It is read again when the result arrives, to decide
        /// whether the HUD is dismissed before or after the result handlers run.
        /// </summary>
        protected bool m_ShowToast;
        public bool m_IsBusy;
        public bool m_UIVisible;

        /// <summary>
        /// The last request key and arguments are kept so ReloadInformationAsync can repeat the
        /// same request.
        /// </summary>
        protected CoreForms.CommandType.COMMANDREQUEST m_KeyRequest;
        protected InformationData m_ArgsToSend;

        /// <summary>
        /// A no-op task started in the constructor; each request is attached to it with
        /// ContinueWith.
        /// </summary>
        private Task m_Task;

        protected ErrorBehaviourCode m_GenericErrorBehaviourCode = ErrorBehaviourCode.DO_NOTHING;
        protected ErrorBehaviourCode m_ConnectionErrorBehaviourCode = ErrorBehaviourCode.DO_NOTHING;

        public Command CloseFormsPageButtonCommand { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public string PageTitle { get; set; }

        public bool IsBusy
        {
            get
            {
                return m_IsBusy;
            }
            set
            {
                // UIVisible has no setter and is always the inverse of IsBusy, so both
                // notifications are raised here.
                m_IsBusy = value;
                m_UIVisible = !value;
                OnPropertyChanged("IsBusy");
                OnPropertyChanged("UIVisible");
            }
        }

        public bool UIVisible
        {
            get
            {
                return m_UIVisible;
            }
        }
        /// <param name="iContentPage">Content page.</param>
        /// <param name="iMainFormsPAgeHelper">Main forms page helper.</param>
        protected SLModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPAgeHelper)
        {
            // Pages start busy with their UI hidden until the first load completes and sets IsBusy
            // back to false.
            IsBusy = true;
            m_ContentPage = iContentPage;
            m_MainFormsPageHelper = iMainFormsPAgeHelper;
            // The HUD implementation is resolved per platform through DependencyService.
            m_ProgressHUD = DependencyService.Get<IProgressHUD>();

            CloseFormsPageButtonCommand = new Command(() =>
            {
                OnCloseFormsPageButtonPressed();
            });

            m_Task = Task.Factory.StartNew(() =>{});
        }

        protected void PerformGetAndFillInformation<T>(CoreForms.CommandType.COMMANDREQUEST iKeyRequest, InformationData iArgs, bool iShowLoading = true)
        {
            m_KeyRequest = iKeyRequest;
            m_ArgsToSend = iArgs;

            IsBusy = true;
            if(iShowLoading)
            {
                if(m_ShowToast)
                {
                    m_ProgressHUD.ShowToastHUD(Strings.Loading, 5000);
                }
                else
                {
                    m_ProgressHUD.ShowProgresHUD(Strings.Loading, true);
                    // Sets the flag so that every later load with iShowLoading uses the toast
                    // instead.
                    m_ShowToast = true;
                }   
            }
            m_Task.ContinueWith(async arg =>
            {
                var responseResult = await FrontController.Instance.Execute<T>(iKeyRequest, iArgs);

                // Result handlers and HUD calls touch the UI, so they are marshalled to the main
                // thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (m_ShowToast)
                    {
                        m_ProgressHUD.DismissHUD();
                    }

                    // T is unconstrained, so the cast goes through object; T must be
                    // ResponseResult or a type derived from it for this to succeed.
                    if (((ResponseResult)(object)responseResult).success)
                    {
                        PerformRequestResult(responseResult);
                    }
                    else
                    {
                        PerformErrorRequestResult(responseResult);
                    }

                    if (!m_ShowToast)
                    {
                        m_ProgressHUD.DismissHUD();
                    }
                    IsBusy = false;
                });
            });
        }

        async protected void OnConnectionLostError()
        {
            // The alert is awaited before the navigation step, so the page stays in place until
            // the user closes the alert.
            await m_ContentPage.DisplayAlert(Strings.ConnectionErrorTitle, Strings.ConnectionErrorMessage, Strings.CloseButton);

            PerformErrorBehaviour(m_ConnectionErrorBehaviourCode);
        }

        async protected void OnGenericError(string iErrCode)
        {
            await m_ContentPage.DisplayAlert(Strings.GenericErrorTitle, string.Format(Strings.GenericErrorMessage, iErrCode), Strings.CloseButton);

            PerformErrorBehaviour(m_GenericErrorBehaviourCode);
        }

        protected void ReloadInformationAsync<T>()
        {
            // Repeats the last request and always shows the loading indicator.
            PerformGetAndFillInformation<T>(m_KeyRequest, m_ArgsToSend,true);
        }

        protected virtual void PerformRequestResult<T>(T iResponseResult){}
        protected virtual void PerformErrorRequestResult<T>(T iResponseResult)
        {
            ResponseResult l_Response = iResponseResult as ResponseResult;

            // Error code "1000" is treated as a lost connection. Any other code is passed to the
            // generic message, for example "42" shows the generic error text formatted with "42".
            if(l_Response.errCode == "1000")
            {
                OnConnectionLostError();
                return;
            }
            OnGenericError(l_Response.errCode);
        }

        protected void AddToolbarCloseButton()
        {
            // Bound to CloseFormsPageButtonCommand, so tapping it runs the m_OnBackBehaviourCode
            // behaviour.
            var item = new ToolbarItem();
            item.Text = Strings.Close;
            item.Command = CloseFormsPageButtonCommand;

            m_ContentPage.ToolbarItems.Add(item);
        }

        private void CloseFormsPageOnErrorBehaviour()
        {
            m_MainFormsPageHelper.ClosePage(null);
        }

        private void PopPageOnErrorBehaviour()
        {
            m_ContentPage.Navigation.PopAsync();
        }

        private void PopModalPageOnErrorBehaviour()
        {
            m_ContentPage.Navigation.PopModalAsync();
        }

        private void PerformErrorBehaviour(ErrorBehaviourCode iErrorCode)
        {
            // Codes that are not listed, such as DO_NOTHING, leave the page where it is.
            switch (iErrorCode)
            {
                case ErrorBehaviourCode.CLOSE_FORMS:
                    CloseFormsPageOnErrorBehaviour();
                    break;
                case ErrorBehaviourCode.POP_MODAL_PAGE:
                    PopModalPageOnErrorBehaviour();
                    break;
                case ErrorBehaviourCode.POP_PAGE:
                    PopPageOnErrorBehaviour();
                    break;
            }
        }

        async private void OnCloseFormsPageButtonPressed()
        {
            // The HUD is dismissed first so that a loader from a pending request does not stay on
            // screen after navigation.
            m_ProgressHUD.DismissHUD();

            switch (m_OnBackBehaviourCode)
            {
                case ErrorBehaviourCode.CLOSE_FORMS:
                    m_MainFormsPageHelper.ClosePage(null);
                    break;
                case ErrorBehaviourCode.POP_MODAL_PAGE:
                    await m_ContentPage.Navigation.PopModalAsync();
                    break;
                case ErrorBehaviourCode.POP_PAGE:
                    await m_ContentPage.Navigation.PopAsync();
                    break;
            }
        }

        public abstract void OnAppearing();

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is given. The
        /// null-conditional call handles the case where there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}

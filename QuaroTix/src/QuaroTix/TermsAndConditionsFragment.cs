/*
 * A fragment that downloads HTML terms through the REST client and renders them in a WebView. The
 * constructor seeds DownloadTask with an empty task. Every OnCreateView looks up the WebView and
 * starts LoadContentListAsync, with no check for content already loaded. The continuation fetches
 * the HTML off the UI thread, then posts a status switch to the UI thread that either stores
 * Content and renders it or shows an error.
 */
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Core;
using static Core.Parsed;

using Core_2;
using FrontController = Core.FrontController;

namespace QuaroTix
{
    public class TermsAndConditionsFragment : Android.App.Fragment
    {
        private Task DownloadTask;
        private string Content;
        private WebView ContentWebView;

        /// <summary>
        /// Set from the constructor argument, which defaults to true.
        /// </summary>
        private bool m_EcoAdviceActive;


        public TermsAndConditionsFragment(bool i_EcoAdviceActive = true)
        {
            DownloadTask = Task.Factory.StartNew(() =>
            {
            });

            m_EcoAdviceActive = i_EcoAdviceActive;
        }

        private void UpdateContent()
        {
            // No base URL and no history URL; the HTML string is loaded as it is, with UTF-8
            // encoding.
            ContentWebView.LoadDataWithBaseURL(null, Content, "text/html", "UTF-8", null);
        }

        private void LoadContentListAsync()
        {
            ProgressHUD.Show(this.Activity, true);
            // Chained on the previous task, so loads started by repeated view creation run one
            // after another.
            DownloadTask = DownloadTask.ContinueWith(t =>
            {
                HtmlConentParsed parser = FrontController.Instance._RestClientManager.GetConditions();

                var activity = Activity;
                // If the fragment is detached when the call returns, nothing is posted and the
                // continuation ends here.
                if (activity == null)
                    return;
                activity.RunOnUiThread(() =>
                {
                    if (Activity == null)
                        return;
                    switch (parser.Status)
                    {
                        case RequestStatus.REQUEST_ERROR:
                            ConnectionErrorActivity.Show(this.Activity);
                            break;
                        case RequestStatus.SUCCESS:
                            Content = parser.Content;
                            UpdateContent();
                            break;
                        default:
                            ErrorDialog.ShowServerErrorDialog(this.Activity);
                            break;
                    }
                });

                // Runs right after posting, on the background thread, so the HUD can close before
                // the posted switch has run.
                ProgressHUD.Hide(activity);
            });
        }

        public override void OnResume()
        {
            base.OnResume();

            if (AnalyticsStaticConfig.INFO_CONDITIONS_ENABLED)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this.Activity, AnalyticsStaticConfig.INFO_CONDITIONS);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View nView = inflater.Inflate(Resource.Layout.InfoUseModeLayout, container, false);

            ContentWebView = nView.FindViewById<WebView>(Resource.Id.UseModerTextView);

            LoadContentListAsync();

            return nView;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
    }
}

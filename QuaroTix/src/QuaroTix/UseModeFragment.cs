/*
 * A fragment that downloads HTML from the REST client's GetUseMode call and renders it in a
 * WebView. Unlike the terms fragment, it caches the result: DataLoaded and Content are set on
 * success, and a later OnCreateView renders Content without downloading again. The download is
 * chained on DownloadTask, and its result is handled on the UI thread of the activity captured
 * when the load started.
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
    public class UseModeFragment : Fragment
    {
        private Task DownloadTask;
        private bool DataLoaded;
        private string Content;
        private WebView ContentWebView;

        private EcoAdviceHelper m_EcoAdviceHelper;

        public UseModeFragment()
        {
            DownloadTask = Task.Factory.StartNew(() =>
            {
            });

            // Stays false until the first SUCCESS response, so every view creation before that
            // starts a new load.
            DataLoaded = false;
        }

        private void UpdateContent()
        {
            ContentWebView.LoadDataWithBaseURL(null, Content, "text/html", "UTF-8", null);
        }

        private void LoadContentListAsync()
        {
            // Captured once before the task starts; the continuation and its UI post use this
            // instance instead of reading the fragment's Activity again.
            var activity = this.Activity;
            ProgressHUD.Show(activity, true);
            // Appended to the chain, so at most one GetUseMode call runs at a time.
            DownloadTask = DownloadTask.ContinueWith(t =>
            {
                HtmlConentParsed parser = FrontController.Instance._RestClientManager.GetUseMode();

                activity.RunOnUiThread(() =>
                {
                    switch (parser.Status)
                    {
                        case RequestStatus.REQUEST_ERROR:
                            ConnectionErrorActivity.Show(activity);
                            break;
                        case RequestStatus.SUCCESS:
                            // Set on the UI thread together with Content, so the cached path in
                            // OnCreateView always finds Content assigned.
                            DataLoaded = true;
                            Content = parser.Content;
                            UpdateContent();
                            break;
                        default:
                            ErrorDialog.ShowServerErrorDialog(activity);
                            break;
                    }
                });

                // Called from the background thread right after posting, so the HUD may close
                // before the status switch runs.
                ProgressHUD.Hide(activity);
            });
        }

        public override void OnResume()
        {
            base.OnResume();

            if (AnalyticsStaticConfig.USE_MODE_ENABLED)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this.Activity, AnalyticsStaticConfig.USE_MODE);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View nView = inflater.Inflate(Resource.Layout.InfoUseModeLayout, container, false);

            ContentWebView = nView.FindViewById<WebView>(Resource.Id.UseModerTextView);

            // The cached path calls UpdateContent directly, with no download and no HUD.
            if (!DataLoaded)
            {
                LoadContentListAsync();
            }
            else
            {
                UpdateContent();
            }

            return nView;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
    }
}

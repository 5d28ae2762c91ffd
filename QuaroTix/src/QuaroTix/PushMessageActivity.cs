/*
 * Shows the HTML content of one push message in a WebView. The message id comes from the starting
 * Intent's extra under PUSH_MESSAGE_ID_EXTRA_CODE. InitUI fetches the content on a chained
 * background task unless m_DataLoaded is set, in which case it shows the kept m_Content. On
 * success the HTML is stored and rendered. Input errors and any other failure show a not-found
 * dialog whose button finishes the activity, while connection errors open ConnectionErrorActivity.
 * An activity recreated from saved state runs UIStarter.init before base.OnCreate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;

using AndroidX.AppCompat.App;

using System.Threading.Tasks;
using Core;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
    public class PushMessageActivity : AppCompatActivity
    {
        private int m_PushMessageId;

        private WebView m_ContentWebView;
        private string m_Content;

        private bool m_DataLoaded;

        /// <summary>
        /// The Intent extra key under which the starting code must put the message id.
        /// </summary>
        public static string PUSH_MESSAGE_ID_EXTRA_CODE = "PUSH_MESSAGE_ID";

        private Task m_DownloadTask { get; set; }

        public PushMessageActivity()
        {
            // A finished no-op task gives the first ContinueWith a root.
            m_DownloadTask = Task.Factory.StartNew(() => { });

            m_DataLoaded = false;
        }

        private void InitUI()
        {
            SetContentView(Resource.Layout.PushMessageLayout);

            m_ContentWebView = FindViewById<WebView>(Resource.Id.PushMessage_ContentWebView);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SupportActionBar.SetTitle(Resource.String.PushMessage_Title);

            if (!m_DataLoaded)
            {
                // Without the extra, no request is made. The not-found dialog is shown, and its
                // button closes the activity.
                if (Intent.HasExtra(PUSH_MESSAGE_ID_EXTRA_CODE))
                {
                    m_PushMessageId = Intent.GetIntExtra(PUSH_MESSAGE_ID_EXTRA_CODE, 0);
                    LoadContentAsync();
                }
                else
                {
                    ShowPushMessageNotFoundAlertDialog();
                }
            }
            else
            {
                UpdateContent();
            }
        }

        private void UpdateContent()
        {
            // Renders the stored string as UTF-8 HTML with no base URL.
            m_ContentWebView.LoadDataWithBaseURL(null, m_Content, "text/html", "UTF-8", null);
        }

        private void LoadContentAsync()
        {
            ProgressHUD.Show(this, true);
            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
                {
                    HtmlConentParsed responseArray = FrontController.Instance._RestClientManager.GetPushMessage(m_PushMessageId);

                    // Do UI Stuff on the Main Thread
                    RunOnUiThread(new System.Action(() =>
                        {
                            // Only SUCCESS stores content and sets m_DataLoaded. The other cases
                            // leave both unchanged.
                            switch (responseArray.Status)
                            {
                                case Parsed.RequestStatus.SUCCESS:

                                    m_Content = responseArray.Content;
                                    UpdateContent();
                                    m_DataLoaded = true;

                                    break;
                                case Parsed.RequestStatus.INPUT_ERROR:

                                    ShowPushMessageNotFoundAlertDialog();
                                    break;
                                case Parsed.RequestStatus.CONNECTION_ERROR:

                                    ConnectionErrorActivity.Show(this);
                                    break;
                                default:

                                    ShowPushMessageNotFoundAlertDialog();
                                    break;
                            }

                            // The HUD is hidden after the switch, so it closes whichever branch
                            // ran.
                            ProgressHUD.Hide(this);
                        }));
                });
        }

        private void ShowPushMessageNotFoundAlertDialog()
        {
            ErrorDialog.ShowErrorAlertDialog(GetString(Resource.String.PushMessage_PageNotFound_Title), GetString(Resource.String.PushMessage_PageNotFound_Description), this,
                delegate (object s, DialogClickEventArgs e)
                {
                    // The dialog's button finishes the activity, returning to the previous screen.
                    Finish();
                });
        }

		protected override void OnCreate (Bundle bundle)
		{
			// A non-null bundle means the activity was recreated from saved state. UIStarter.init
			// runs before base.OnCreate in that case.
			if (bundle != null) {
				UIStarter uiStarter = new UIStarter ( this );
				uiStarter.init ();
			}
            
			base.OnCreate (bundle);

			InitUI();
		}

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            switch (itemId)
            {
                // The action bar's Up arrow, enabled in InitUI, closes this activity.
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
    }
}

/*
 * Shows the terms and conditions as HTML in a WebView. When the activity is restored from a saved
 * bundle, app state is rebuilt through AppActivityRestoreManager first. The download runs as a
 * continuation of m_DownloadTask using the Core REST client, and its outcome is applied on the UI
 * thread. UNKNOWN status opens the connection-error screen, SUCCESS loads the HTML, and any other
 * status shows a server-error dialog.
 */
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Views;
using System;
using AndroidX.AppCompat.App;
using Google.Android.Material.AppBar;
using Core_2;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name" ,Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class TermsAndConditionsActivity : SLAppCompatActivity
	{
		private System.Threading.Tasks.Task m_DownloadTask;
		WebView ContentWebView;
		string Content;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            SetContentView(Resource.Layout.legal_layout);

			ContentWebView = FindViewById<WebView>(Resource.Id.WebViewP);;

			if (savedInstanceState != null) {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            // An empty task seeds the chain that LoadTermsAndConditions continues.
            m_DownloadTask = System.Threading.Tasks.Task.Factory.StartNew(() => { });
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetTitle (Resource.String.legal_name);
			LoadTermsAndConditions ();
		}

		protected override void PerformRequestResult (ResponseResult iResponseResult)
		{
		}

		protected override void PerformErrorRequestResult (ResponseResult iResponseResult)
		{
		}
			
		protected override void OnSearchDone (string iTextSearch)
		{
		}

		/// <summary>
		/// The action bar's Up button closes this screen.
		/// </summary>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				Finish ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}

		private void LoadTermsAndConditions() {
			ProgressHUD.Show(this, true);
			m_DownloadTask = m_DownloadTask.ContinueWith (t => {

				var language = Core_2.FrontController.Instance.Language;

				Core.HtmlConentParsed parser = Core.FrontController.Instance._RestClientManager.GetConditions();

				RunOnUiThread (() => {
					switch(parser.Status) {
					case Core.Parsed.RequestStatus.UNKNOWN:
						ConnectionErrorActivity.Show (this);
						break;
					case Core.Parsed.RequestStatus.SUCCESS:
						Content = parser.Content;
						// The HTML string is loaded straight into the WebView as UTF-8 text/html,
						// with no base or history URL.
						ContentWebView.LoadDataWithBaseURL(null, Content, "text/html", "UTF-8", null);
						break;
					default:
						ErrorDialog.ShowServerErrorDialog (this);
						break;
					}
				});
				ProgressHUD.Hide(this);
			});
		}
	}
}

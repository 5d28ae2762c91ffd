/*
 * Shows a full-screen page for lost connections that other screens open through Show. The Reload
 * button runs a connection test on a chained background task. A passing test restarts the app's UI
 * through UIStarter. The button is disabled while a test runs, and back presses are ignored.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

using System.Threading.Tasks;

using Core;

using AlertDialog = Android.App.AlertDialog;

namespace QuaroTix
{
    [Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon="@drawable/trasparent")]			
    public class ConnectionErrorActivity  : AppCompatActivity
	{
		Button m_ReloadButton;
		private Task m_DownloadTask;

		public ConnectionErrorActivity ( )
		{
			// A finished no-op task gives ContinueWith a root, so tests run one after another.
			m_DownloadTask = Task.Factory.StartNew(() => { });
		}

		private void InitUI ( )
		{
			SupportActionBar.Hide();

			SetContentView(Resource.Layout.ConnectionError);

			m_ReloadButton = FindViewById<Button>(Resource.Id.ConnectionError_ReloadButton);

			m_ReloadButton.Click += delegate {
				TestConnectionAsync();
			};
		}

        private void Restart ( )
		{
			new UIStarter ( this ).Restart ( );
		}

		private void TestConnectionAsync ( )
		{
			ProgressHUD.Show(this, true);

			// Disabled so no second test starts while one is running. It is re-enabled on the UI
			// thread whatever the result.
			m_ReloadButton.Enabled = false;

			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				bool connection = FrontController.Instance._RestClientManager.ConnectionTest();

				// Do UI Stuff on the Main Thread
				RunOnUiThread(new System.Action(() =>
				{
					ProgressHUD.Hide(this);

					m_ReloadButton.Enabled = true;

					if (connection)
					{
						Restart ( );
					}
				}));
			});
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			InitUI ( );
		}

		public static void Show (Activity i_Context)
		{
			Intent intent = new Intent(i_Context, typeof(ConnectionErrorActivity));
			i_Context.StartActivity(intent);
		}

		/// <summary>
		/// The empty override ignores the back button.
		/// </summary>
		public override void OnBackPressed()
		{

		}
	}

}

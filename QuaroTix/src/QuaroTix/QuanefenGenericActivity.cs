/*
 * Base class for single-page Quanefen activities that load their content through
 * GetAndFillInformations. It sends connection failures to the connection-lost screen and retries
 * the load when that screen returns under the PK_CONNECTION_LOST request code. Both the Home
 * button and the generic error dialog close the activity.
 */
using System;
using Android.App;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Core_2;
using AndroidHUD;
using Android.Views;
using Android.Content.PM;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public abstract class QuanefenGenericActivity : AppCompatActivity
	{
		protected abstract void GetAndFillInformations();

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (savedInstanceState != null) {
				// After a restore, the image loader is configured again.
				RecostructionUtils.ReInit (this);
			}
			
			SupportActionBar.NavigationMode = (int) ActionBarNavigationMode.Normal;
		}

		protected void PerformConnectionLost()
		{
			StartActivityForResult (typeof (QuanefenConnectionLostActivity), ParamsInfo.PK_CONNECTION_LOST);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				Finish ();
				return true;
			} 
			return base.OnOptionsItemSelected (item);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			// The result code is not checked, so any return from the connection-lost screen,
			// including a back press, starts a new load.
			if (requestCode == ParamsInfo.PK_CONNECTION_LOST) {
				GetAndFillInformations ();
			}
		}

		protected void ShowErrorDialog()
		{
			Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString (Resource.String.generic_error), (s,e) => {
				Finish ();
			});
		}
	}
}

/*
 * Full-screen connection error page. A tap anywhere on its root layout returns Result.Ok and
 * closes it, and the calling activity's OnActivityResult then retries its load.
 */
using Android.App;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.PM;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public class QuanefenConnectionLostActivity : AppCompatActivity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			
			if (savedInstanceState != null) {
				AppActivityRestoreManager.InitApp (this, savedInstanceState);
			}
			
			SetContentView (Resource.Layout.Frag_Quanefen_Connection_Error);
			
			// The action bar is hidden so the error layout fills the screen.
			SupportActionBar.Hide();

			RelativeLayout lConnectionError = FindViewById <RelativeLayout> (Resource.Id.relativeLayout1);
			lConnectionError.Click += (b, e) => {
				SetResult (Result.Ok);
				Finish ();
			};
		}
	}
}

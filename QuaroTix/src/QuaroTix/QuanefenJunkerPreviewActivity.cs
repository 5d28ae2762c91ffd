/*
 * Shows a fixed web page in a WebView, with an up arrow in the action bar that closes the
 * activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Android.Content.PM;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public class QuanefenJunkerPreviewActivity : AppCompatActivity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView (Resource.Layout.Frag_WebView);
			
			SupportActionBar.Title = Resources.GetString (Resource.String.title_junker);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
		
			WebView lWebPage = FindViewById <WebView> (Resource.Id.WebPage);

			// The address is fixed in code. No WebViewClient is set, so link handling follows the
			// WebView defaults.
			lWebPage.LoadUrl ("http://www.webagency.example/riciclario/v2/wdebug/file/junker.html");
		}

		public override bool OnOptionsItemSelected (Android.Views.IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				Finish ();
				return true;
			} 
			return base.OnOptionsItemSelected (item);
		}
	}
}

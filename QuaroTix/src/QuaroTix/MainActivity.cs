/*
 * The launcher (splash) activity. It stores the Android ID as the hardware ID, registers OneSignal
 * push handlers, initialises Forms, maps, scanning, analytics and image loading, and settles the
 * UI language. It then routes to the configuration landing page or the home screen. The static
 * m_bOpenFromNot and m_bAlreadyStarted coordinate the notification callback with OnCreate. The
 * callback always starts the home flow itself. If it has set the flag by the time OnCreate reaches
 * the routing step, OnCreate skips its own start and clears the flag.
 */
using System;

using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using QuaroTix;
using Xamarin.Forms;

namespace QuaroTix
{
	[Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
	[IntentFilter(new string[]{ "it.riciclario.app.MESSAGE" }, Categories=new string[] { "android.intent.category.DEFAULT" })]
	public class MainActivity : AppCompatActivity
	{
		public static bool m_bOpenFromNot = false;
		private bool m_bAlreadyStarted = false;
		private Toolbar m_tToolBar;
		private System.Threading.Tasks.Task m_tTask;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Secure.AndroidId serves as the device hardware ID and is copied into the Core_2
			// front controller, which later uses it to build auth keys.
			DeviceInfo.DeviceHWID = Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId);
			Core_2.FrontController.Instance.DeviceHardwareID = DeviceInfo.DeviceHWID;

			OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID")
						 .HandleNotificationOpened(result =>
						 {
							 System.Console.WriteLine("HandleNotificationOpened: {0}", result.notification.payload.body);

							 if (!m_bAlreadyStarted)
								 m_bOpenFromNot = true;
							 Core_2.PushMessage _Push = Core_2.PushMessageFactory.CreatePushMessage(result.notification);

							 // The notification's IDs are handed to HomeMainActivity before the
							 // home flow is started.
							 HomeMainActivity.SetOpenNotificationOnCreate(_Push.IdNotification, _Push.IdType, _Push.IdContent);
							 StartHomeActivity();
						 })
						 .HandleNotificationReceived(notification =>
						 {
							 System.Console.WriteLine("HandleNotificationReceived: {0}", notification.payload.body);
						 })
						 .EndInit();

			// SetFlags must come before Forms.Init for the experimental CarouselView, SwipeView
			// and IndicatorView to be enabled.
			Forms.SetFlags(
				"CarouselView_Experimental",
				"SwipeView_Experimental",
				"IndicatorView_Experimental");
			Forms.Init(this, savedInstanceState);
			Xamarin.FormsMaps.Init(this, savedInstanceState);
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
			ZXing.Net.Mobile.Forms.Android.Platform.Init();
			GoogleAnalyticsService.Instance.Initialize(this);
			ImageLoaderHelper.InitImageLoader(this);

			FFImageLoading.Forms.Droid.CachedImageRenderer.Init(false);

			var message = Intent.GetStringExtra("message");
			// The locale is the device language unless a language is already stored. Anything
			// outside the five supported codes falls back to en_UK, so a "pt_BR" becomes "en_UK".
			// The result is saved back and applied to the resource bundle.
			string stringLocale = I18nHelper.DeviceLanguage;
			if (!String.IsNullOrEmpty(Core_2.FrontController.Instance.Language))
				stringLocale = Core_2.FrontController.Instance.Language;
			if (!((stringLocale == "it_IT") || (stringLocale == "fr_FR") || (stringLocale == "es_ES")
				|| (stringLocale == "de_DE") || (stringLocale == "ne_NP")))
				stringLocale = "en_UK";
			Core_2.FrontController.Instance.Language = stringLocale;
			I18nHelper.ChangeLanguageBundle(stringLocale, this);
			if (!m_bOpenFromNot)
			{
				StartHomeActivity();
			}
			else
			{
				// Resetting the static flag lets a later launch route normally.
				m_bOpenFromNot = false;
			}
			
		}

		// Forwards permission results to Plugin.Permissions so its pending permission requests can
		// complete.
		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
		   
		    Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		    base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

		}
			
		// Users without a saved configuration go to the landing page first. Setting
		// m_bAlreadyStarted stops later notification opens from setting m_bOpenFromNot.
		private void StartHomeActivity()
		{
			if (!Core_2.FrontController.Instance.IsUserConfigurationAlreadySet())
			{
				Android.Content.Intent _intentOpenActivity = new Android.Content.Intent(this, typeof(ConfigurationLandingPageActivity));
				StartActivity(_intentOpenActivity);
			}
			else
			{
				Android.Content.Intent _intentOpenActivity = new Android.Content.Intent(this, typeof(HomeMainActivity));
				StartActivity(_intentOpenActivity);
			}

			m_bAlreadyStarted = true;
		}

		protected override void OnPause()
		{
			base.OnPause();

		}

		protected override void OnResume()
		{
			base.OnResume();

		}

		private void HandleNotificationReceived(OSNotification notification)
		{
			String message = notification.payload.body;
			Console.WriteLine("GameControllerExample:HandleNotificationReceived: " + message);
			Console.WriteLine("displayType: " + notification.displayType.ToString());
		}

		private void HandleNotificationOpened(OSNotificationOpenedResult result)
		{
		}

		private void HandleInAPPMessageClicked(OSInAppMessageAction action)
		{
		}

		private bool mBroadcastPush = true;
	}
}

/*
 * Android implementation of the shared device interface. It reports the app version and the
 * Android ID, opens the system location settings, and returns fixed answers for the
 * notification-permission and iPhone X queries.
 */
using System;
using Norratia.Forms;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Android;
using Android.Content;
using Android.Util;
using Rivets;
using Android.Content.PM;
using Android.Runtime;
using Android.Provider;

[assembly: Xamarin.Forms.Dependency(typeof(QuaroTix.SLDeviceManager))]

namespace QuaroTix
{
	public class SLDeviceManager : ISLDeviceManager
	{
		public SLDeviceManager ()
		{
		}

		#region IDevices implementation

		public void OpenAppSettings()
		{
		}

		public String AppVersion
		{
			get
			{
				try{
					var context = Android.App.Application.Context;
					// Joins the version name and code with a dot, so name 2.1 and code 35 give
					// "2.1.35"; any failure returns an empty string.
					var version = context.PackageManager
						.GetPackageInfo(context.PackageName, 0).VersionName
						+ "." + context.PackageManager
					.GetPackageInfo(context.PackageName, 0).VersionCode;

					return version;
				}
				catch(Exception e){
					return "";
				}
			}
		}

		public bool CheckRemoteNotificationsPermissions ()
		{
			return true;
		}

		public void OpenDeviceLocationSettings ()
		{
			try{
				var intent = new Android.Content.Intent (Android.Provider.Settings.ActionLocationSourceSettings);
				// NewTask is needed because the activity is started from the application context
				// rather than from an activity; any exception is swallowed.
				intent.AddFlags(ActivityFlags.NewTask);
				Android.App.Application.Context.StartActivity(intent);
			}
			catch(Exception e){
			}
		}

		public string DeviceID {
			get {
				return Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);
			}
		}

		public bool IsIphoneX {
			get {
				return false;
			}
		}

		#endregion
	}
}

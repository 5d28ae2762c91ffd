/*
 * Re-creates the app-wide state an activity needs when Android restores it from a saved bundle.
 * Forms and the image loader are initialised, and the Core front controller gets the device ID and
 * the Core_2 language. Missing managers are created, and the CoreForms controller is initialised
 * with an auth key derived from the hardware ID.
 */
using Android.OS;
using Core;
using Xamarin.Forms;
using App = Android.App.Application;
using Core_2;

namespace QuaroTix
{
	public static class AppActivityRestoreManager
	{
		
		public static void InitApp (Android.App.Activity iContext, Bundle iBundle)
		{
			Forms.Init (iContext, iBundle);

			ImageLoaderHelper.InitImageLoader (iContext);


			Core.FrontController.Instance.Init (DeviceInfo.DeviceHWID, Core_2.FrontController.Instance.Language);

			// The REST manager has to exist before the garbage-type fetch below uses it.
			if (Core.FrontController.Instance._RestClientManager == null)
				Core.FrontController.Instance._RestClientManager = new RestClientManager ();

			if (Core.FrontController.Instance._EcoAdviceManager == null)
				Core.FrontController.Instance._EcoAdviceManager = new EcoAdviceManager ();

			// The fetch runs only while no garbage manager exists. GetGarbageTypes returns its
			// parsed result directly, so the progress overlay stays up for the whole call.
			if (Core.FrontController.Instance._GarbageManager == null) {
				ProgressHUD.Show (iContext, true);
				GarbageTypeListParsed _Parser = Core.FrontController.Instance._RestClientManager.GetGarbageTypes ();
				Core.FrontController.Instance.Setup(_Parser.Options, _Parser.GarbageTypeList);
				ProgressHUD.Hide (iContext);
			}
			CoreForms.FrontController.Instance.Init (Core_2.FrontController.Instance.DeviceHardwareID,
				Core_2.NetworkingUtils.CreateAuthKey (Core_2.FrontController.Instance.DeviceHardwareID, Core_2.NetworkRequestStaticConfig.REST_AUTH_PASS),
				Core_2.FrontController.Instance.Language);
		}
	}
}

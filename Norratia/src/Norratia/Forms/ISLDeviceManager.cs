/*
 * Declares device queries for app version, device id, notification permission and iPhone X, plus
 * opening settings screens.
 */
namespace Norratia.Forms
{
	public interface ISLDeviceManager
	{
		string AppVersion { get; }
		string DeviceID { get; }
		void OpenAppSettings ();
		void OpenDeviceLocationSettings ();
		bool CheckRemoteNotificationsPermissions();
		bool IsIphoneX { get; }
	}
}

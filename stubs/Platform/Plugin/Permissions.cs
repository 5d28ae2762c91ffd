// Stand-in for Plugin.Permissions (enum API): every permission asked for is granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
	public enum Permission { Unknown, Camera, Location, Storage }

	public enum PermissionStatus { Denied, Granted, Unknown }

	public interface IPermissions
	{
		Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
		Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
		Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
		bool OpenAppSettings();
	}
}

namespace Plugin.Permissions
{
	using Plugin.Permissions.Abstractions;

	public static class CrossPermissions
	{
		public static IPermissions Current => PermissionsImplementation.Current;
	}

	public class PermissionsImplementation : IPermissions
	{
		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

		/// <summary>
		/// Empty here; the plugin passes these results on to its pending requests.
		/// </summary>
		public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
		}

		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(PermissionStatus.Granted);

		public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) => Task.FromResult(false);

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
			=> Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => PermissionStatus.Granted));

		/// <summary>
		/// Returns true without opening anything; the plugin opens the app's settings screen.
		/// </summary>
		public bool OpenAppSettings() => true;
	}
}

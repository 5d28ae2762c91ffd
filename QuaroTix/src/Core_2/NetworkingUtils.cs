using System.Security.Cryptography;
using System.Text;

namespace Core_2
{
	/// <summary>
	/// The authKey sent with every request: the lower-case hex HMAC-SHA256 of the device id, keyed
	/// with the shared REST password.
	/// </summary>
	public static class NetworkingUtils
	{
		public static string CreateAuthKey(string iDeviceID, string iRestAuthPass)
		{
			byte[] l_Hash = HMACSHA256.HashData(Encoding.UTF8.GetBytes(iRestAuthPass ?? string.Empty), Encoding.UTF8.GetBytes(iDeviceID ?? string.Empty));
			return System.Convert.ToHexString(l_Hash).ToLowerInvariant();
		}
	}
}

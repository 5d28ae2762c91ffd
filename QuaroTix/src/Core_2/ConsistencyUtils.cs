using System.Security.Cryptography;
using System.Text;

namespace Core_2
{
	/// <summary>
	/// Encodes a password before it is sent or kept: the lower-case hex SHA-256 of its UTF-8 text.
	/// The same text always gives the same code, so a kept code can be sent again.
	/// </summary>
	public static class ConsistencyUtils
	{
		public static string CustomEncrypt(string iText)
		{
			byte[] l_Hash = SHA256.HashData(Encoding.UTF8.GetBytes(iText ?? string.Empty));
			return System.Convert.ToHexString(l_Hash).ToLowerInvariant();
		}
	}
}

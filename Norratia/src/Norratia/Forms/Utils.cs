using System;
using System.IO;
using Plugin.Media.Abstractions;

namespace Norratia.Forms
{
	public static class Utils
	{
		/// <summary>
		/// The picture as the server takes it: its bytes, upright, in Base64.
		/// </summary>
		public static string GetBase64FromImage(MediaFile iFile)
		{
			using (MemoryStream lStream = new MemoryStream())
			{
				iFile.GetStreamWithImageRotatedForExternalStorage().CopyTo(lStream);
				return Convert.ToBase64String(lStream.ToArray());
			}
		}
	}
}

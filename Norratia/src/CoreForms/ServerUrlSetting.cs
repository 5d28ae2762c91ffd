using System;

namespace CoreForms
{
	/// <summary>
	/// The QUAROTIX_BACKEND environment variable (e.g. http://127.0.0.1:5080), where set, replaces
	/// the scheme and host of every server URL the three client layers name; the path stays.
	/// </summary>
	public static class ServerUrlSetting
	{
		public const string VARIABLE_NAME = "QUAROTIX_BACKEND";

		public static string Apply(string iUrl)
		{
			string l_Backend = Environment.GetEnvironmentVariable(VARIABLE_NAME);
			if (string.IsNullOrEmpty(l_Backend))
				return iUrl;
			int l_HostStart = iUrl.IndexOf("://", StringComparison.Ordinal) + 3;
			int l_PathStart = iUrl.IndexOf('/', l_HostStart);
			return l_Backend.TrimEnd('/') + (l_PathStart < 0 ? "" : iUrl.Substring(l_PathStart));
		}
	}
}

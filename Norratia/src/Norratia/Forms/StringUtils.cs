using System.Globalization;

namespace Norratia.Forms
{
	public static class StringUtils
	{
		/// <summary>
		/// Always with a dot and every digit, e.g. 41.883868, whatever the phone's language.
		/// </summary>
		public static string DoubleToString(double iValue)
		{
			return iValue.ToString("R", CultureInfo.InvariantCulture);
		}
	}
}

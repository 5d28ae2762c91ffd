/*
 * Maps the six language codes to fixed positions 0 to 5 and back, so a stored code like "de_DE"
 * becomes position 2 and position 2 becomes "de_DE" again.
 */
namespace Core_2
{
	public static class UtilsLanguage
	{
		public const string LANGUAGE_ITA = "it_IT";
		public const string LANGUAGE_ENG = "en_UK";
		public const string LANGUAGE_DE = "de_DE";
		public const string LANGUAGE_FR = "fr_FR";
		public const string LANGUAGE_ES = "es_ES";
		public const string LANGUAGE_SA = "ne_NP";



		/// <summary>
		/// Each position pairs with the code constant of the same suffix. Both lookups rely on this
		/// pairing, so a new language needs a code, a position and a branch in each method.
		/// </summary>
		public const int POSITION_ITA = 0;
		public const int POSITION_ENG = 1;
		public const int POSITION_DE  = 2;
		public const int POSITION_FR  = 3;
		public const int POSITION_ES = 4;
		public const int POSITION_SA = 5;
 



		public static int GetLanguagePosition(string iLanguageID)
		{
			if (iLanguageID == UtilsLanguage.LANGUAGE_ITA) {
				return POSITION_ITA;
			}
			if (iLanguageID == UtilsLanguage.LANGUAGE_ENG) {
				return POSITION_ENG;
			}
			if (iLanguageID == UtilsLanguage.LANGUAGE_DE) {
				return POSITION_DE;
			}
			if (iLanguageID == UtilsLanguage.LANGUAGE_FR) {
				return POSITION_FR;
			}
			if (iLanguageID == UtilsLanguage.LANGUAGE_ES) {
				return POSITION_ES;
			}
			if (iLanguageID == UtilsLanguage.LANGUAGE_SA) {
				return POSITION_SA;
			}


			// Any other code, including null or a different case such as "DE_DE", gives -1.
			return -1;
		}

		public static string GetLanguageID(int iPosition)
		{
			if (iPosition ==  POSITION_ITA) {
				return UtilsLanguage.LANGUAGE_ITA;
			}
			if (iPosition ==  POSITION_ENG) {
				return UtilsLanguage.LANGUAGE_ENG;
			}
			if (iPosition ==  POSITION_DE) {
				return UtilsLanguage.LANGUAGE_DE;
			}
			if (iPosition ==  POSITION_FR) {
				return UtilsLanguage.LANGUAGE_FR;
			}
			if (iPosition ==  POSITION_ES) {
				return UtilsLanguage.LANGUAGE_ES;
			}
			if (iPosition ==  POSITION_SA) {
				return UtilsLanguage.LANGUAGE_SA;
			}

			// Positions outside 0 to 5, e.g. -1 from a failed lookup, give this marker string
			// instead of a code.
			return "!!ERROR!!";
		}

	}
}

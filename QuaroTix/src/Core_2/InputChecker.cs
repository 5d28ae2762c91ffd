/*
 * Static validators for registration and recovery input: length bounds and a substring word filter
 * for usernames, length plus a pattern for emails, range checks for dates and times, and checksum
 * tests for Italian tax identifiers. Each returns a bool, or an enum value naming the first rule
 * that failed. String inputs are dereferenced without a null check.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Android.Util;

namespace Core_2
{
    /// <summary>
    /// Check input for validity.
    /// </summary>
    public static class InputChecker
    {

		#region Constants

		/// <summary>
		/// Regex alternation that HasBadWords matches as a case-sensitive substring anywhere in the
		/// username.
		/// </summary>
		private static string BADWORD_LIST = "(culo|culi|tette|deretano|nickname|username)";

		/// <summary>
		/// All length bounds are inclusive: a length equal to the minimum or the maximum passes.
		/// </summary>
		private static int PASSWORD_MIN_LENGHT = 8;

		private static int PASSWORD_MAX_LENGHT = 24;

        private static int USERNAME_MIN_LENGHT = 6;

        private static int USERNAME_MAX_LENGHT = 24;

        private static int EMAIL_MIN_LENGHT = 8;

        private static int EMAIL_MAX_LENGHT = 128;

        /// <summary>
        /// Earliest year that CheckDate accepts.
        /// </summary>
        private static int BIRTHDATE_YEAR_MIN = 1900;

		/// <summary>
		/// CheckBirthDate rejects any year later than the current year minus this value.
		/// </summary>
		private static int BIRTHDATE_AGE_MIN = 1;

        #endregion

        public enum EMAIL
        {
            OK,
            TOO_SHORT,
            TOO_LONG,
            WRONG_CHARS
        }

        public enum PASSWORD
        {
            OK,
            TOO_SHORT,
            TOO_LONG
        }

        public enum USERNAME
        {
            OK,
            TOO_SHORT,
            TOO_LONG,
            HAS_BADWORD
        }

        /// <summary>
        /// Parses the year itself so it can bound it from above, then relies on CheckDate for the
        /// lower bound and for calendar validity.
        /// </summary>
        public static bool CheckBirthDate(string i_sDay, string i_sMonth, string i_sYear)
        {
            Int32 iYear = 0;
            if (!Int32.TryParse(i_sYear, out iYear))
            {
                return false;
            }
            // With the offset of 1, a year equal to the current year fails and last year passes.
            if (iYear > DateTime.Now.Year - BIRTHDATE_AGE_MIN)
            {
                return false;
            }
            return CheckDate(i_sDay, i_sMonth, i_sYear);
        }

        /// <summary>
        /// Years before 1900 are rejected. The parse string is built as month/day/year and is
        /// parsed with the invariant culture, whatever the current culture's date format.
        /// </summary>
        public static bool CheckDate(string i_sDay, string i_sMonth, string i_sYear)
        {
            Int32 iYear = 0;
            if (!Int32.TryParse(i_sYear, out iYear))
            {
                return false;
            }
            if (iYear < BIRTHDATE_YEAR_MIN)
            {
                return false;
            }
            DateTime bd;
            // Example: day "31", month "2" and year "1990" give "2/31/1990", which does not parse,
            // so the result is false.
            bool ret = DateTime.TryParse(i_sMonth + "/" + i_sDay + "/" + i_sYear, CultureInfo.InvariantCulture, DateTimeStyles.None, out bd);
            return ret;
        }

        /// <summary>
        /// Length bounds are tested before the pattern, so a string that is too short or too long
        /// never reaches the regex.
        /// </summary>
        public static EMAIL CheckEmail(string i_sEmail)
        {
            if (i_sEmail.Length < EMAIL_MIN_LENGHT)
            {
                return EMAIL.TOO_SHORT;
            }
            if (i_sEmail.Length > EMAIL_MAX_LENGHT)
            {
                return EMAIL.TOO_LONG;
            }
            if (string.IsNullOrEmpty(i_sEmail))
            {
                return EMAIL.WRONG_CHARS;
            }
            // The local part is either a quoted string, or it starts and ends with a letter or
            // digit and has no two dots in a row. The domain is either a bracketed dotted quad or
            // labels ending in a 2 to 17 character alphanumeric suffix. Matching ignores case.
            if (Regex.IsMatch(i_sEmail, @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return EMAIL.OK;
            }
            return EMAIL.WRONG_CHARS;
        }

		/// <summary>
		///  Validatore per verificare la validità della Partita IVA italiana
		/// </summary>
		public static bool CheckPartitaIva(string PartitaIva)
		{
			if (PartitaIva.Length < 11)
			{
				// Shorter inputs are left-padded with zeros to 11 characters; longer ones fail the
				// next check.
				PartitaIva = PartitaIva.PadLeft(11, '0');
			}
			if (PartitaIva.Length != 11)
			{
				return false;
			}
			int iFirst = 0;
			for (int iLoop = 0; iLoop < 11; iLoop++)
			{
				string sSingleChar = PartitaIva.Substring(iLoop, 1);
				// Rejects any non-digit character; iPos also serves as the digit's index into
				// ListPairs.
				int iPos = "0123456789".IndexOf(sSingleChar);
				if (iPos == -1)
				{
					return false;
				}
				int iDigit = int.Parse(sSingleChar);
				// Digits at odd indexes are doubled and reduced to their digit sum through
				// ListPairs; for example 7 becomes 14, then 5.
				if (iLoop % 2 == 1)
				{
					iDigit = ListPairs[iPos];
				}
				iFirst += iDigit;
			}
			// The sum must be a multiple of 10 and nonzero, so an all-zero number fails.
			return (iFirst % 10 == 0 && iFirst != 0);
		}

		/// <summary>
		/// Entry d holds the digit sum of 2*d.
		/// </summary>
		private static int[] ListPairs = new int[] { 0, 2, 4, 6, 8, 1, 3, 5, 7, 9 };

		/// <summary>
		/// Each part must parse as an integer: hours run 0 to 23, minutes and seconds 0 to 59, and
		/// leading zeros such as "07" are accepted.
		/// </summary>
		public static bool CheckTime(string i_sHour, string i_sMinute, string i_sSeconds)
        {
            int iTemp = 0;

            if (int.TryParse(i_sHour, out iTemp))
            {
                if (iTemp > 23 || iTemp < 0)
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

            if (int.TryParse(i_sMinute, out iTemp))
            {
                if (iTemp > 59 || iTemp < 0)
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

            if (int.TryParse(i_sSeconds, out iTemp))
            {
                if (iTemp > 59 || iTemp < 0)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the length is checked, 8 to 24 characters; the content is not.
        /// </summary>
        public static PASSWORD CheckPassword(string i_sPassword)
        {
            if (i_sPassword.Length < PASSWORD_MIN_LENGHT)
            {
                return PASSWORD.TOO_SHORT;
            }
            if (i_sPassword.Length > PASSWORD_MAX_LENGHT)
            {
                return PASSWORD.TOO_LONG;
            }
            return PASSWORD.OK;
        }

        /// <summary>
        /// Rules are checked in order and the first failure is returned, so a 3-character username
        /// reports TOO_SHORT whatever it contains.
        /// </summary>
        public static USERNAME CheckUsername(string i_sUsername)
        {
            if (i_sUsername.Length < USERNAME_MIN_LENGHT)
            {
                return USERNAME.TOO_SHORT;
            }
            if (i_sUsername.Length > USERNAME_MAX_LENGHT)
            {
                return USERNAME.TOO_LONG;
            }
            if (HasBadWords(i_sUsername))
            {
                return USERNAME.HAS_BADWORD;
            }

            return USERNAME.OK;
        }

        private static bool HasBadWords(string i_sUserInput)
        {
            // The pattern is compiled on each call and has no options, so matching is
            // case-sensitive.
            Regex badWordRegex = new Regex(BADWORD_LIST);
            return (badWordRegex.IsMatch(i_sUserInput));
        }
		/// <summary>
		/// Upper-cases the input, requires exactly 16 characters and compares the last one with the
		/// check letter computed from the first 15.
		/// </summary>
		public static bool CheckFiscalCode(string iFiscalcode)
		{

			iFiscalcode = iFiscalcode.ToUpper();
			if (iFiscalcode.Length != 16)
			{
				return false;
			}
			if (iFiscalcode.Substring(15, 1) == ComputeFiscalCode(iFiscalcode.Substring(0, 15)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Computes the fiscal code check. See:http://www.codicefiscaleweb.it/codice-fiscale/cf-calcolo-algoritmo.html
		/// </summary>
		/// <returns>The fiscal check.</returns>
		/// <param name="iFiscalCode">I fiscal code.</param>
		private static string ComputeFiscalCode(string iFiscalCode)
		{
			int iSum = 0;
			iFiscalCode = iFiscalCode.ToUpper();
			// verifica Codice Fiscale
			if (iFiscalCode.Length != 15)
			{
				return ("0");
			}

			for (int i = 0; i < iFiscalCode.Length; i++)
			{
				iSum += ValoreDelCarattere(iFiscalCode.Substring(i, 1), i);
			}
			// Example: a total of 57 gives 57 % 26 = 5, and 5 + 65 is the code of 'F'.
			iSum = iSum % 26;
			return (Convert.ToChar(iSum + 65).ToString());
		}

		/// <summary>
		/// Calculate the fiscal code value
		/// </summary>
		/// <returns>The values.</returns>
		/// <param name="Carattere">Carattere.</param>
		/// <param name="Posizione">Posizione.</param>
		private static int ValoreDelCarattere(string Carattere, int Posizione)
		{
			int Valore = 0;
			switch (Carattere)
			{
				case "A":
				case "0":
					if (Posizione % 2 == 0)
						Valore = 1;
					else
						Valore = 0;
					break;

				case "B":
				case "1":
					if (Posizione % 2 == 0)
						Valore = 0;
					else
						Valore = 1;
					break;

				case "C":
				case "2":
					if (Posizione % 2 == 0)
						Valore = 5;
					else
						Valore = 2;
					break;

				case "D":
				case "3":
					if (Posizione % 2 == 0)
						Valore = 7;
					else
						Valore = 3;
					break;

				case "E":
				case "4":
					if (Posizione % 2 == 0)
						Valore = 9;
					else
						Valore = 4;
					break;

				case "F":
				case "5":
					if (Posizione % 2 == 0)
						Valore = 13;
					else
						Valore = 5;
					break;

				case "G":
				case "6":
					if (Posizione % 2 == 0)
						Valore = 15;
					else
						Valore = 6;
					break;

				case "H":
				case "7":
					if (Posizione % 2 == 0)
						Valore = 17;
					else
						Valore = 7;
					break;

				case "I":
				case "8":
					if (Posizione % 2 == 0)
						Valore = 19;
					else
						Valore = 8;
					break;

				case "J":
				case "9":
					if (Posizione % 2 == 0)
						Valore = 21;
					else
						Valore = 9;
					break;

				case "K":
					if (Posizione % 2 == 0)
						Valore = 2;
					else
						Valore = 10;
					break;

				case "L":
					if (Posizione % 2 == 0)
						Valore = 4;
					else
						Valore = 11;
					break;

				case "M":
					if (Posizione % 2 == 0)
						Valore = 18;
					else
						Valore = 12;
					break;

				case "N":
					if (Posizione % 2 == 0)
						Valore = 20;
					else
						Valore = 13;
					break;

				case "O":
					if (Posizione % 2 == 0)
						Valore = 11;
					else
						Valore = 14;
					break;

				case "P":
					if (Posizione % 2 == 0)
						Valore = 3;
					else
						Valore = 15;
					break;

				case "Q":
					if (Posizione % 2 == 0)
						Valore = 6;
					else
						Valore = 16;
					break;

				case "R":
					if (Posizione % 2 == 0)
						Valore = 8;
					else
						Valore = 17;
					break;

				case "S":
					if (Posizione % 2 == 0)
						Valore = 12;
					else
						Valore = 18;
					break;

				case "T":
					if (Posizione % 2 == 0)
						Valore = 14;
					else
						Valore = 19;
					break;

				case "U":
					if (Posizione % 2 == 0)
						Valore = 16;
					else
						Valore = 20;
					break;

				case "V":
					if (Posizione % 2 == 0)
						Valore = 10;
					else
						Valore = 21;
					break;

				// W and Y score the same at both parities.
				case "W":
					if (Posizione % 2 == 0)
						Valore = 22;
					else
						Valore = 22;
					break;

				case "X":
					if (Posizione % 2 == 0)
						Valore = 25;
					else
						Valore = 23;
					break;

				case "Y":
					if (Posizione % 2 == 0)
						Valore = 24;
					else
						Valore = 24;
					break;

				case "Z":
					if (Posizione % 2 == 0)
						Valore = 23;
					else
						Valore = 25;
					break;

				default:
					Valore = 0;
					break;
			}
			return Valore;
		}

	}
}

/*
 * Collects validation results for form fields in two flags and two growing message strings: one
 * pair for missing required values, one for format or length failures. Callers run the Validate*
 * methods field by field. Each method checks for an empty value first, then applies length limits
 * and, for email and telephone, a regular expression. Each failure is appended to the earlier ones
 * rather than replacing them. IsValidate and ErrorMessage then report the combined outcome, and
 * Init resets the state so one instance can run another pass.
 */
using System.Text.RegularExpressions;
using Core;

namespace Core
{
    public class FormValidator
    {
        /// <summary>
        /// Both flags start true in Init and only ever turn false afterwards; only Init sets them
        /// back to true.
        /// </summary>
        private bool _EmptyValidate;
        private bool _RegexValidate;

        /// <summary>
        /// Starts as the label passed to Init; each missing field name is then appended with a
        /// trailing newline.
        /// </summary>
        private string _EmptyValidationMessage;
        private string _RegexValidationMessage;


        //param for config max lenght of textfield
        private int _SingleLineTextfieldMaxLength;
        private int _MultilineTextfieldMaxLength;
		/// <summary>
		/// Only the parameterless constructor sets this. With the two-argument constructor it stays
		/// 0, so the minimum check passes any value of one or more characters.
		/// </summary>
		private int _MultilineTextfieldMinLength;
				
        public FormValidator (int iSingleLineTextfieldMaxLength, int iMultilineTextfieldMaxLength)
        {
            // Init touches only the flags and messages, so calling it before the limits are set
            // does not affect the lengths.
            Init("");
            _SingleLineTextfieldMaxLength = iSingleLineTextfieldMaxLength;
            _MultilineTextfieldMaxLength = iMultilineTextfieldMaxLength;
        }

        public FormValidator ()
        {
            Init("");
            _SingleLineTextfieldMaxLength = Config.MAX_TEXT_LENGTH;
            _MultilineTextfieldMaxLength = Config.MAX_DESCRIPTIONS_LENGTH;
			_MultilineTextfieldMinLength = Config.MIN_DESCRIPTIONS_LENGTH;
        }

        public void Init(string iEmptyMessageLabel)
        {
			this._EmptyValidate = true;
			this._RegexValidate = true;
			this._EmptyValidationMessage = iEmptyMessageLabel;
			this._RegexValidationMessage = "";
        }

        /// <summary>
        /// True only when no empty-field error and no format error has been recorded since the last
        /// Init.
        /// </summary>
        public bool IsValidate
        {
			get 
			{
				return (this._EmptyValidate && this._RegexValidate);
			}
        }

        public string ErrorMessage
        {
			get 
			{
				string message;
				// When no required field is missing, the label passed to Init is left out.
				// Example: Init("Missing:"), then AddEmptyError("Name") and AddRegexError("Bad
				// email"), gives "Missing:Name\n\nBad email\n".
				if(this._EmptyValidate)
				{
					message = this._RegexValidationMessage;
				}
				else
				{
					message = this._EmptyValidationMessage + "\n" + this._RegexValidationMessage ;

				}

				return message;
			}
        }
        
        public bool EmptyValidate
        {
			get 
			{
				return this._EmptyValidate;
			}
        }
        
        public bool RegexValidate
        {
			get 
			{
				return this._RegexValidate;
			}
        }

        /// <summary>
        /// Marks a format failure and appends the message on its own line; repeated calls
        /// accumulate, duplicates included.
        /// </summary>
        public void AddRegexError(string iMessage)
        {
            this._RegexValidate = false;

            // custom error message
            this._RegexValidationMessage = this._RegexValidationMessage + iMessage + "\n";
        }
        
        public void AddEmptyError(string iMessage)
        {
			this._EmptyValidate = false;

			//custom error message
			this._EmptyValidationMessage = this._EmptyValidationMessage + iMessage + "\n";
         }
        
        //textfield validation
        public void ValidateSinglelineTextfield(string iFieldName, string iFieldValue, string iRegexErrorMessage)
        {
            // A missing value is reported only as empty; the return skips the length check, so one
            // field never yields both kinds of error.
            if (string.IsNullOrEmpty (iFieldValue))
            {
                AddEmptyError (iFieldName);
                return;
            }

            if (!SingleLineLengthValidation (iFieldValue))
            {
                AddRegexError (iRegexErrorMessage);
            }
        }

        public void ValidateTelephoneNumberTextfield(string iFieldName, string iFieldValue, string iLengthErrorMessage, string iRegexErrorMessage)
        {
            if (string.IsNullOrEmpty (iFieldValue))
            {
                AddEmptyError (iFieldName);
                return;
            }

            // Length is checked before the pattern, and a value that is too long reports only the
            // length message.
            if (!SingleLineLengthValidation (iFieldValue))
            {
                AddRegexError (iLengthErrorMessage);
                return;
            }

            if (!TelValidation (iFieldValue))
            {
                AddRegexError (iRegexErrorMessage);
            }
        }

        public void ValidateEmailTextfield(string iFieldName, string iFieldValue, string iRegexErrorMessage)
        {
			// An empty email is accepted here; a present value must fit the single-line limit and
			// match the pattern, with one shared message for either failure.
			if(!string.IsNullOrEmpty(iFieldValue))
            {
				if (!SingleLineLengthValidation (iFieldValue) ||
				    !EmailValidation (iFieldValue))
				   {
					   AddRegexError (iRegexErrorMessage);
				   }
			}
        }

        public void ValidateRequiredEmailTextfield(string iFieldName, string iFieldValue, string iRegexErrorMessage)
        {
			if (!string.IsNullOrEmpty(iFieldValue))
			{
				if (!SingleLineLengthValidation(iFieldValue) ||
					!EmailValidation(iFieldValue))
				{
					AddRegexError(iRegexErrorMessage);
				}
			}
			else 
			{
				// Unlike ValidateEmailTextfield, an absent value here is recorded as a missing
				// required field.
				AddEmptyError(iFieldName);
			}
        }

        public void ValidateMultilineTextfield(string iFieldName, string iFieldValue, string iMaxLenghtErrorMessage)
        {
            if (string.IsNullOrEmpty (iFieldValue))
            {
                AddEmptyError (iFieldName);
                return;
            }
           
            if (!MultilineMaxLengthValidation (iFieldValue))
            {
                AddRegexError (iMaxLenghtErrorMessage);
            }
        }

		public void ValidateMultilineTextfield(string iFieldName, string iFieldValue, string iMinLenghtErrorMessage, string iMaxLenghtErrorMessage)
		{
			if (string.IsNullOrEmpty(iFieldValue))
			{
				AddEmptyError(iFieldName);
				return;
			}

			// The minimum is checked first and returns, so a value can fail on only one bound.
			if (!MultilineMinLengthValidation(iFieldValue))
			{
				AddRegexError(iMinLenghtErrorMessage);
				return;
			}

			if (!MultilineMaxLengthValidation(iFieldValue))
			{
				AddRegexError(iMaxLenghtErrorMessage);
			}
		}

        public void ValidateNotRequiredMultilineTextfield(string iFieldName, string iFieldValue, string iMaxLenghtErrorMessage)
        {
            // The empty check comes first, so a null value never reaches the length check that
            // reads Length.
            if (!string.IsNullOrEmpty (iFieldValue) && !MultilineMaxLengthValidation (iFieldValue))
            {
                AddRegexError (iMaxLenghtErrorMessage);
            }
        }

		public void ValidateNotRequiredMultilineTextfield(string iFieldName, string iFieldValue, string iMinLenghtErrorMessage, string iMaxLenghtErrorMessage)
		{
			if (!string.IsNullOrEmpty(iFieldValue))
			{
				if (!MultilineMinLengthValidation(iFieldValue))
				{
					AddRegexError(iMinLenghtErrorMessage);
					return;
				}

				if (!MultilineMaxLengthValidation(iFieldValue))
				{
					AddRegexError(iMaxLenghtErrorMessage);
				}
			}
		}

        /// <summary>
        /// A failing time selector is listed with the missing fields, under its field name.
        /// </summary>
        public void ValideteTimeSelector(string iFieldName, string iFieldValue)
        {
           if (!ContactTimeValidation (iFieldValue))
           {
               AddEmptyError (iFieldName);
           }
        }
        
        // bool validations
        private bool EmailValidation(string iEmail)
        {
            // The local part is word characters and the listed symbols, optionally split by single
            // dots. After the @ comes either dot-separated labels ending in a 2 to 4 letter
            // suffix, or four dot-separated groups of 1 to 3 digits that are not range-checked.
            return new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@" + @"((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$").Match(iEmail).Success;
        }
        
        private bool TelValidation(string iTel)
        {
			// Allows an optional leading +, an optional group of digits and separators, an
			// optional parenthesised group, then more digits or separators, and must end in a
			// digit. Example: "+39 (02) 123 456" matches as "+", "39 ", "(02)", " 123 45" and the
			// final "6".
			return new Regex(@"^\+?(\d[\d-. ]+)?(\([\d-. ]+\))?[\d-. ]+\d$").Match(iTel).Success;
        }
        
        private bool ContactTimeValidation(string iTime)
        {
           // Null, empty and "00:00" all count as no time chosen.
           return !string.IsNullOrEmpty(iTime) && iTime != "00:00";
        }

        private bool SingleLineLengthValidation(string iValue)
        {
			// The limit is inclusive: with a maximum of 100, a 100-character value passes and 101
			// fails.
			return (iValue.Length <= _SingleLineTextfieldMaxLength);
        }

		private bool MultilineMaxLengthValidation(string iValue)
		{
			return (iValue.Length <= _MultilineTextfieldMaxLength);
		}

		private bool MultilineMinLengthValidation(string iValue)
		{
			// Strictly greater: with a minimum of 10, a value needs at least 11 characters.
			return (iValue.Length > _MultilineTextfieldMinLength);
		}
    }
}

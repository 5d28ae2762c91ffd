/*
 * Checks the static input checks and the form validator with a few fixed values each. Every case
 * names the enum member the checker must return. The validator case shows that errors gather
 * across several calls until Init starts a new round.
 */
using Core;
using Core_2;
using Xunit;

namespace QuaroTix.Tests
{
	/// <summary>
	/// The input rules the account and form screens rest on.
	/// </summary>
	public class InputRulesTests
	{
		/// <summary>
		/// Each row pairs one input with the expected verdict: a whole address that is too short is
		/// TOO_SHORT, and one with nothing after the at sign is WRONG_CHARS.
		/// </summary>
		[Theory]
		[InlineData("a@b.it", InputChecker.EMAIL.TOO_SHORT)]
		[InlineData("mario.rossi@", InputChecker.EMAIL.WRONG_CHARS)]
		[InlineData("mario.rossi@example.it", InputChecker.EMAIL.OK)]
		public void CheckEmail_TellsWhatIsWrong(string iEmail, InputChecker.EMAIL iExpected)
		{
			Assert.Equal(iExpected, InputChecker.CheckEmail(iEmail));
		}

		/// <summary>
		/// The three rows sit below, inside and above the accepted range, at 5, 8 and 26
		/// characters.
		/// </summary>
		[Theory]
		[InlineData("short", InputChecker.PASSWORD.TOO_SHORT)]
		[InlineData("abcdefgh", InputChecker.PASSWORD.OK)]
		[InlineData("abcdefghijklmnopqrstuvwxyz", InputChecker.PASSWORD.TOO_LONG)]
		public void CheckPassword_KeepsItsLengthBounds(string iPassword, InputChecker.PASSWORD iExpected)
		{
			Assert.Equal(iExpected, InputChecker.CheckPassword(iPassword));
		}

		[Fact]
		public void CheckUsername_RefusesShortNames()
		{
			// Five letters are too few and ten are enough, so the bound lies between them.
			Assert.Equal(InputChecker.USERNAME.TOO_SHORT, InputChecker.CheckUsername("mario"));
			Assert.Equal(InputChecker.USERNAME.OK, InputChecker.CheckUsername("mariorossi"));
		}

		[Fact]
		public void FormValidator_CollectsEmptyAndFormatErrors()
		{
			FormValidator l_Validator = new FormValidator();
			l_Validator.Init("Fill in:");
			// An empty required field and a malformed phone number are two errors; the message
			// must carry the field's name for the first and the given text for the second.
			l_Validator.ValidateRequiredEmailTextfield("Email", "", "bad email");
			l_Validator.ValidateTelephoneNumberTextfield("Phone", "12ab", "too long", "bad phone");

			Assert.False(l_Validator.IsValidate);
			Assert.Contains("Email", l_Validator.ErrorMessage);
			Assert.Contains("bad phone", l_Validator.ErrorMessage);

			// Init is called again so the earlier errors don't count; an empty optional field then
			// passes.
			l_Validator.Init("Fill in:");
			l_Validator.ValidateRequiredEmailTextfield("Email", "mario.rossi@example.it", "bad email");
			l_Validator.ValidateNotRequiredMultilineTextfield("Notes", "", "too long");
			Assert.True(l_Validator.IsValidate);
		}
	}
}

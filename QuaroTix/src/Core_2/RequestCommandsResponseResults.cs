/*
 * Result types for registration and password recovery. Each command's CheckConsistency sets their
 * boolean flags, one per rule, alongside the base success flag.
 */
using Core_2;
using RestSharp;

namespace Core_2
{
	public class RegistrationResponseData
	{
	}

	public class RegistrationResponseResult : ResponseResult
	{
		public bool username_ok { get; set; }

		public bool allfields_ok { get; set; }

		public bool password_ok { get; set; }

		public bool password_match_ok { get; set; }

		public bool email_ok { get; set; }

		public bool fiscalcode_ok { get; set; }

		public RegistrationResponseData data { get; set; }
	}

	public class PasswordRecoveryResponseResult : ResponseResult
	{
		public bool allfields_ok { get; set; }

		public bool email_ok { get; set; }

		public bool username_ok { get; set; }
	}

}

/*
 * Reply to a password change: besides the base result, it has one flag per local check made by
 * CheckConsistency, true where that rule held.
 */
namespace Core_2
{
	public class ChangePasswordResponseResult:ResponseResult
	{
		public bool allfields_ok
		{
			get;
			set;
		}
		public bool oldpassword_ok {
			get;
			set;		
		}
		public bool newpassword_ok {
			get;
			set;		
		}
		public bool confirmnewpassword_ok {
			get;
			set;		
		}
		public bool password_match_ok {
			get;
			set;		
		}
		public bool password_different_ok {
			get;
			set;		
		}
	}

}

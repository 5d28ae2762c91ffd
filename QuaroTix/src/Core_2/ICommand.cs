/*
 * Base for one request; Execute may update or replace the passed user model.
 */
namespace Core_2
{
	public abstract class ICommand
	{
		protected ICommand ()
		{
		}

		public abstract ResponseResult Execute( InformationData iArgs, ref UserInfoModel iUserInfoModel);
	}
}

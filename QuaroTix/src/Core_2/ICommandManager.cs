/*
 * Base for a dispatcher: Init prepares it, and ExecuteRequest maps a request type and its
 * arguments to a result, with the user model passed by reference.
 */
namespace Core_2
{
	public abstract class ICommandManager
	{
		protected bool m_bAlreadyInit;

		protected ICommandManager ()
		{
			
		}

		public abstract void Init();

		public abstract ResponseResult ExecuteRequest(CommandType.COMMANDREQUEST iType, InformationData iArgs, ref UserInfoModel iUserInfoModel);
	
	}
}

/*
 * Sets the tutorial-completed flag, when it is given, on the user model obtained from
 * FrontController. It then saves that model to disk as XML and returns it converted to T through a
 * JSON round trip, with success set.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Xamarin.Forms;
using Newtonsoft.Json;

namespace CoreForms
{
	public class SetUserInformationRequestCommand : INetworkRequestCommand
	{
		public SetUserInformationRequestCommand (string iEndPointUrl)
		{
			m_EndPointUrl = iEndPointUrl;
		}

		public async override Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
		{
			var UserInfo = FrontController.Instance.GetUserInfoModel();

			if(iArgs.HasParam (ParamsInfo.PK_TUTORIAL_COMPLETED)) {
				bool completed = (bool)iArgs.GetParam (ParamsInfo.PK_TUTORIAL_COMPLETED);
				UserInfo.TutorialCompleted = completed;
			}
			// The JSON snapshot lets T be any type whose property names match the user model's.
			var res2 = JsonConvert.SerializeObject(UserInfo);

			await ObjectSerializer.SaveOnDisk(ObjectSerializer.XmlSerializeToString(UserInfo));
			var retObj2 = JsonConvert.DeserializeObject<T>(res2);
			(retObj2 as ResponseResult).success = true;
			return retObj2;
		}
	}
}

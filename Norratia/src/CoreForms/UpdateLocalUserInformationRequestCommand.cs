/*
 * Reloads the user model saved as XML on disk and overwrites only the telephone, name, surname and
 * address values supplied in the arguments. It then writes the result back to disk. Keys that are
 * absent keep their stored values, and the caller gets only default(T) back.
 */
using System;
using System.Threading.Tasks;




namespace CoreForms
{
	public class UpdateLocalUserInformationRequestCommand : INetworkRequestCommand
	{
		public async override Task<T> Execute<T>(InformationData iArgs, CustomRef<UserInfoModel> iUserModel)
		{
			string str = ObjectSerializer.LoadFromDisk().Result;
			UserInfoModel ims = new UserInfoModel ();
			// An empty or missing saved string leaves a new, default-filled model to be updated.
			if (!string.IsNullOrEmpty(str))
			{
				ims = ObjectSerializer.XmlDeserializeFromString<UserInfoModel>(str);
			}
			if(iArgs.HasParam (ParamsInfo.PK_CONFIG_TELEPHONE)) {
				ims.Telephone = (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_TELEPHONE);
			} 
			if(iArgs.HasParam (ParamsInfo.PK_CONFIG_NAME)) {
				ims.Name = (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_NAME);
			} 
			if(iArgs.HasParam (ParamsInfo.PK_CONFIG_SURNAME)) {
				ims.Surname = (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_SURNAME);
			}
			if(iArgs.HasParam (ParamsInfo.PK_CONFIG_ADDRESS))
			{
				ims.Address = (string)iArgs.GetParam (ParamsInfo.PK_CONFIG_ADDRESS);
			} 


			await ObjectSerializer.SaveOnDisk(ObjectSerializer.XmlSerializeToString(ims));
			return default(T);
		}
	}
}

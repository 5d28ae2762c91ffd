/*
 * Changes the selected contract without a network call. Execute stores the contract ID on the user
 * model passed by reference, calls SaveOnDisk on it and returns a success result built in place.
 */
using RestSharp;
using Android.Content;
using Android.OS;
using Core_2;

using System.Xml.Serialization;

namespace Core_2
{
	public class UpdateContractSelectionRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;

		public UpdateContractSelectionRequestCommand(RestClient iRestClient)
		{
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{

			string sNewContractIDCode = (string)iArgs.GetParam(ParamsInfo.PK_CONTRACT_ID);
			iUserInfoModel.ContractCodeSelected = sNewContractIDCode;
			iUserInfoModel.SaveOnDisk();
			return new ResponseResult {Status=ResponseResult.RESPONDSTATUS.RS_SUCCESS, success=true };
		}
	}
}

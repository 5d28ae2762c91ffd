/*
 * Fetches home-screen data and turns the server's button flags into an ordered list of button type
 * codes. Execute serializes the arguments, runs the call, substitutes an empty result when nothing
 * was deserialized, and applies the status code. Then, if the reply contains a buttons block, it
 * rebuilds ButtonsList from the flags.
 */
using System.Collections.Generic;
using Android.App;

namespace Core_2
{
	//Take value in Home screen used to fill value in main button
	public class GetBillsInformationsRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;
		public GetBillsInformationsRequestCommand(RestSharp.RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_HOMEINFORMATION);
		}

		public override ResponseResult Execute(InformationData iArgs, ref UserInfoModel iUserInfoModel) 
		{
			SerializeArguments(iArgs);

			//Execute
			RestSharp.RestResponse<BillsInformationsResponseResult> l_rResponse = (RestSharp.RestResponse<BillsInformationsResponseResult>)m_cRestClient.Execute<BillsInformationsResponseResult>(m_rRequest);

			//Parse the response
			ResponseResult l_rrResponseResult = l_rResponse.Data;
			// When deserialization yields nothing, a blank result lets status handling proceed;
			// that result has no data, so no ButtonsList is built.
			if (l_rrResponseResult == null)
			{
				l_rrResponseResult = new BillsInformationsResponseResult();
			}
			
			//Fill internal error code from server status (I supposed they are the same)
			FillResponseCodeStatus(l_rResponse, ref l_rrResponseResult);
			
			
			//Save the result model
			m_rrResponseResult = (BillsInformationsResponseResult)l_rrResponseResult;
			
			//Fill specific information
			if (l_rResponse.Data != null && l_rResponse.Data.data != null && l_rResponse.Data.data.buttons != null)
			{
				// The list is rebuilt on every call in a fixed order: payment, tools,
				// door-to-door, eco island, distributor, then change password. For example, if
				// only payments and eco_island are true, the list is [PAYMENT, ECOISLAND,
				// CHANGE_PASSWORD]. This edits the returned object, because l_rrResponseResult is
				// the same instance as l_rResponse.Data here.
				l_rResponse.Data.data.buttons.ButtonsList = new List<int>();
				if (l_rResponse.Data.data.buttons.payments == true)
				{
					l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_PAYMENT);
				}

				if (l_rResponse.Data.data.buttons.tools == true)
				{
					l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_TOOLS);
				}

				if (l_rResponse.Data.data.buttons.door_to_door == true)
				{
					l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_DOORTODOOR);
				}

				if (l_rResponse.Data.data.buttons.eco_island == true)
				{
					l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_ECOISLAND);
				}

				if (l_rResponse.Data.data.buttons.distributors == true)
				{
					l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_DISTRIBUTOR);
				}
			
				//Show always the change password
				l_rResponse.Data.data.buttons.ButtonsList.Add(ParamsInfo.PK_BUTTONTYPE_CHANGE_PASSWORD);
			}

			return l_rrResponseResult;
		}
	}
}

/*
 * Fetches the home screen data, then turns the server's per-feature button flags into two ordered
 * lists of button type ids. One list holds consultation buttons and the other request and report
 * buttons. Both lists are rebuilt from new on every call, so entries never pile up across fetches.
 * The garbage-type and help buttons are always placed in the consult list. The booking flag is
 * recomputed from the Quanefen flag and the login state held by FrontController. When the reply
 * has no data block, the lists are left unset.
 */
using System.Collections.Generic;
using RestSharp;
 
namespace Core_2
{
	public class GetHomeMainInfoRequestCommand : INetworkRequestCommand
	{
		private ResponseResult m_rrResponseResult;  
		
		public GetHomeMainInfoRequestCommand (RestClient iRestClient)
		{
			m_cRestClient = iRestClient;
			m_rRequest = CreateRequest (NetworkRequestStaticConfig.REST_URL_GARBAGEHOMEINFO);
		}

		#region INetworkRequestCommand implementation

		public override ResponseResult Execute (InformationData iArgs, ref UserInfoModel iUserInfoModel)
		{
			this.SerializeArguments (iArgs);
			
			RestResponse<HomeMainGarbageInformationResponseResult> rep = (RestResponse<HomeMainGarbageInformationResponseResult>)this.m_cRestClient.Execute <HomeMainGarbageInformationResponseResult>(
				this.m_rRequest);

			ResponseResult ret = rep.Data;
			if (ret == null) {
				ret = new HomeMainGarbageInformationResponseResult ();
			}

			this.FillResponseCodeStatus <HomeMainGarbageInformationResponseResult>(rep, ref ret);
			m_rrResponseResult = (HomeMainGarbageInformationResponseResult) ret;

			// Only a reply with a data block gets button lists; Buttons itself is assumed present.
			if (rep.Data != null && rep.Data.data != null) {
				// The order of the Add calls below fixes the order of ids in each list.
				rep.Data.data.Buttons.ButtonsConsultList = new List <int> ();
				rep.Data.data.Buttons.ButtonsRequestAndReportList = new List <int> ();

				if (rep.Data.data.Buttons.BarCodeScanner) {
					rep.Data.data.Buttons.ButtonsConsultList.Add (ParamsInfo.PK_BUTTONTYPE_BARCODE);
				}

				// The flag is set as well as listed, so readers of GarbageType agree with the
				// list.
				rep.Data.data.Buttons.GarbageType = true; // force true
				rep.Data.data.Buttons.ButtonsConsultList.Add (ParamsInfo.PK_BUTTONTYPE_GARBAGE_TYPE);

				if(rep.Data.data.Buttons.Calendar)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_CALENDAR);
				}
				if(rep.Data.data.Buttons.Dictionary)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_DICTIONARY);
				}
				if(rep.Data.data.Buttons.Wall)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_WALL);
				}
				if(rep.Data.data.Buttons.Notifications)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_NOTIFICATIONS);
				}
				if(rep.Data.data.Buttons.SweepingService)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_SWEEPINGSERVICE);
				}
				if(rep.Data.data.Buttons.InfoCarParking)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_CARPARKING);
				}
				if(rep.Data.data.Buttons.PoisMap)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_STREETBINS);
				}
				if(rep.Data.data.Buttons.GarbageCenter)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_GARBAGE_CENTER);
				}
				if(rep.Data.data.Buttons.Documents)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_DOCUMENTS);
				}
				if(rep.Data.data.Buttons.UseMode)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_USE_MODE);
				}
				if(rep.Data.data.Buttons.AchivedResults)
				{
					rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_ACHIVED_RESULTS);
				}

 
				// Help is added after every optional consult button, so it always ends the list;
				// e.g. with only Calendar set, the list is garbage type, calendar, help.
				rep.Data.data.Buttons.ButtonsConsultList.Add(ParamsInfo.PK_BUTTONTYPE_HELP);

				if (rep.Data.data.Buttons.Quanefen) {
					// The active contracts button depends only on the Quanefen flag.
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add(ParamsInfo.PK_BUTTONTYPE_MY_ACTIVE_CONTRACTS);
				}

				// Booking stays on only if the server enables it and, when Quanefen is on, the
				// user is also logged in to Quanefen. The flag is overwritten so later readers see
				// the final value.
				if (rep.Data.data.Buttons.BookingGarbages) {
					if (rep.Data.data.Buttons.Quanefen) {
						// E.g. BookingGarbages and Quanefen both true with no Quanefen login:
						// booking is turned off and left out of the request list.
						if (FrontController.Instance.IsUserLoggedInQuanefen ()) {
							rep.Data.data.Buttons.BookingGarbages = true;
						} else {
							rep.Data.data.Buttons.BookingGarbages = false;
						}
					} else {
						rep.Data.data.Buttons.BookingGarbages = true;	
					}
				} else {
					rep.Data.data.Buttons.BookingGarbages = false;	
				}

				// Reads the recomputed flag, so booking, when it survives, is listed after active
				// contracts and before call service.
				if (rep.Data.data.Buttons.BookingGarbages) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_BOOKINGGARBAGE);
				}

				if (rep.Data.data.Buttons.CallService) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_CALLSERVICE);
				}

				if (rep.Data.data.Buttons.Warnings) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_WARNINGS);
				}

				if (rep.Data.data.Buttons.MyCommunications) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_SEGNALATIONS);
				}

				if (rep.Data.data.Buttons.Compost) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_COMPOST);
				}

				if (rep.Data.data.Buttons.Games) {
					rep.Data.data.Buttons.ButtonsRequestAndReportList.Add (ParamsInfo.PK_BUTTONTYPE_GAMES);
				}
			}

			return ret;
		}

		#endregion
	}
}

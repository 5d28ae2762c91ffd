/*
 * Shapes of the home screen reply: data carries the town shown, a preview per garbage type, a
 * notification count, a title for today's garbage, a help notification id and the button block.
 * The button block holds one flag per feature as the server sent it, plus two id lists that
 * GetHomeMainInfoRequestCommand rebuilds from those flags after each fetch.
 */
using System.Collections.Generic;

namespace Core_2
{
	public class ButtonsHomeMainGarbageStatus
	{
		public int NotificationsCount{ get; set; }
		public bool GarbageType{ get; set; }
		public bool Dictionary{ get; set; }
		public bool Wall{ get; set; }
		public bool Quanefen{ get; set; }
		public bool Junker{ get; set; }
		public bool Warnings{ get; set; }
		public bool CallService{ get; set; }
		public bool Compost{ get; set; }
		public bool Notifications{ get; set; }
		public bool MyCommunications{ get; set; }
		public bool UseMode{ get; set; }
		public bool Calendar{ get; set; }
		public bool GarbageCenter{ get; set; }
		public bool Conditions{ get; set; }
		public bool Games{ get; set; }
		public bool PoisMap{ get; set; }
		public bool Documents{ get; set; }
		public bool BookingGarbages{ get; set; }
		public bool BarCodeScanner{ get; set; }
		public bool InfoCarParking{ get; set; }
		public bool SweepingService{ get; set; }
		public bool AchivedResults{ get; set; }
		public bool Bulky{ get; set; }
		public bool Pruning{ get; set; }
		public bool Extraordinary{ get; set; }
		public bool CompostRequests{ get; set; }
		public bool CompostQuestionaries{ get; set; }


		/// <summary>
		/// Ids of the consultation buttons, in the order they are added; replaced with a new list
		/// on each home fetch.
		/// </summary>
		public List <int> ButtonsConsultList;
		/// <summary>
		/// Ids of the request and report buttons, built the same way; booking appears here only
		/// after its flag is recomputed.
		/// </summary>
		public List <int> ButtonsRequestAndReportList;
	}

	public class HomeMainResponseData
	{
		public Town TownInfo {
			get;
			set;
		}
		public List <GarbageTypePreview> GarbageTypePreviewList {
			get;
			set;
		}
		public ButtonsHomeMainGarbageStatus Buttons {
			get;
			set;
		}

		public int NotificationsCount
		{
			get;
			set;
		}

		public string TodayGarbageTitle 
		{
			get;
			set;
		}

		public int HelpNotificationID {
			get;
			set;
		}
	}

	public class GarbageTypePreview
	{
		public string Id{ get; set ;}


		public string Title{ get; set ;}


		public string Description{ get; set ;}


		public string ImgUrl{ get; set ;}

		public bool BookingAvailable{ get; set; }
	}

	public class Town
	{
		public string TownName { get; set; }
		public string ZoneName { get; set; }
		public string CategoryName { get; set; }
		public string TownLogoUrl { get; set; }
		public string TownCoverUrl { get; set; }
		public bool IsGenericTown { get; set; }

	}

	public class HomeMainGarbageInformationResponseResult:ResponseResult
	{
		public HomeMainResponseData data {
			get;
			set;
		}
	}


}

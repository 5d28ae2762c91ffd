/*
 * Keeps the wall screen's state: categories led by an all-categories entry, the loaded items, the
 * selected category and a distance filter. Requests go to the REST client reached through
 * FrontController.Instance. SetupCategory must run before anything reads CurrentCategory,
 * including both LoadItems overloads, which send that category's Id with the user's position and
 * MaxDistance. The other Load and Send methods wrap their arguments in the matching request object
 * and return the parsed response.
 */
using System.Collections.Generic;
using CoreForms;
using Core;

namespace Core
{
	public class WallManager
	{
		/// <summary>
		/// Never assigned, so it keeps int's default of 0, the Id the synthetic first category
		/// carries.
		/// </summary>
		public static readonly int ALL_CATEGORY_ID;
		
		List<WallListItem> m_Items;
		List<FormAnswer> m_Categories;
		
		int m_CurrentCategoryKey;
		bool m_SetupComplete;

        public List<FormAnswer> Categories
		{
			get
			{
				return m_Categories;
			}
		}
		
		public List<WallListItem> Items
		{
			get
			{
				return m_Items;
			}
		}

		public FormAnswer CurrentCategory 
		{
			get
			{
				// Throws if SetupCategory has not filled the list yet, since the key defaults to 0
				// and the list starts empty.
				return m_Categories[m_CurrentCategoryKey];
			}
		}
		
		public int CurrentCategoryPosition 
		{
			get
			{
				return m_CurrentCategoryKey;
			}
		}

		public bool SetupComplete
		{
			get
			{
				return m_SetupComplete;
			}
		}
		
		public int MaxDistance { get; set;}
		public bool FilterDistanceIsActive { get; set;}
		
		public WallManager ()
		{
			m_SetupComplete = false;
			m_Items = new List<WallListItem> ();
			m_Categories = new List<FormAnswer> ();
			// Radius sent as the maximum distance in item requests until a caller changes it.
			MaxDistance = 1000000;
			FilterDistanceIsActive = false;
			
		}
		
		public void SetupCategory(List<FormAnswer> i_Categories, string i_AllCategoriesName)
		{
			m_Categories.Clear();
			// The all-categories entry always sits at position 0, so the categories passed in
			// start at position 1.
			m_Categories.Add(AllCategoryItem(i_AllCategoriesName));
			m_Categories.AddRange(i_Categories);
		}
		
		public void SetupItems(List<WallListItem> i_Items)
		{
			// Keeps the caller's list itself, so later AddItems calls grow that same list.
			m_Items = i_Items;
			m_SetupComplete = true;
		}
		
		public void AddItems(List<WallListItem> i_Items)
		{
			m_Items.AddRange(i_Items);
		}
		
		
		public void SetCurrentCategotyByPosition(int i_Pos)
		{
			// Positions at or beyond the end fall back to 0, the all-categories entry; negative
			// positions are not clamped.
			this.m_CurrentCategoryKey = i_Pos < Categories.Count ? i_Pos : 0;
		}
		
		public WallItemListParsed LoadItems (int i_Page)
		{
			CoreForms.UserInfoModel m_User = CoreForms.FrontController.Instance.GetUserInfoModel ();
			double m_Lat = m_User.Latitude;
			double m_Long = m_User.Longitude;
		
			// MaxDistance is an int and widens to the float distance parameter.
			return FrontController.Instance._RestClientManager.GetWallItemList(new GetAllWallItemsData (i_Page, Config.WALL_MAX_ITEM_PER_PAGE, CurrentCategory.Id, m_Lat, m_Long, MaxDistance));
		}
		
		public WallItemListParsed LoadItems (int i_Page, string i_searched)
		{
			CoreForms.UserInfoModel m_User = CoreForms.FrontController.Instance.GetUserInfoModel ();
			double m_Lat = m_User.Latitude;
			double m_Long = m_User.Longitude;
			
			return FrontController.Instance._RestClientManager.GetWallSearchedItemList(new GetSearchedWallItemsData (i_Page, Config.WALL_MAX_ITEM_PER_PAGE, i_searched,  CurrentCategory.Id, m_Lat, m_Long, MaxDistance));
		}
		
		public WallItemParsed LoadItem(int i_Id)
		{
		
			return FrontController.Instance._RestClientManager.GetWallItem(new IdWallItemData(i_Id));
		}
		
		public WallMyItemListParsed LoadMyItems(int i_Page)
		{
			return FrontController.Instance._RestClientManager.GetWallMyItemList(new PagingData(i_Page, Config.WALL_MAX_ITEM_PER_PAGE));
		}
		
		public Parsed RemoveWallItem(int i_Id)
		{
			return FrontController.Instance._RestClientManager.RemoveWallItem(new IdWallItemData(i_Id));
		}

		public Parsed CashWallItems(int i_Id)
		{
			return FrontController.Instance._RestClientManager.CashWallItem(new IdWallItemData(i_Id));
		}
		
		/// <summary>
		/// This overload requests the reservation list for item i_Id, the same request
		/// LoadReservationList builds, with page and id in the opposite parameter order.
		/// </summary>
		public WallReservationListParsed CashWallItems(int i_Id,  int i_Page)
		{
			return FrontController.Instance._RestClientManager.GetWallReservationList(new GetWallReservationData(i_Page, Config.WALL_MAX_ITEM_PER_PAGE, i_Id));
		}
		
		public Parsed SendWallEmail(int i_CashId, string i_Text)
		{
			return FrontController.Instance._RestClientManager.SendWallEmail(new SendWallEmailData(i_CashId, i_Text));
		}
		
		public Parsed SendNewItem(SendWallItemData i_Data)
		{
			return FrontController.Instance._RestClientManager.SendNewWallItem(i_Data);
		}
		
		public WallReservationListParsed LoadReservationList(int i_Page, int i_ItemId)
		{
			return FrontController.Instance._RestClientManager.GetWallReservationList(new GetWallReservationData(i_Page, Config.WALL_MAX_ITEM_PER_PAGE, i_ItemId));
		}
		
		private FormAnswer AllCategoryItem(string I_Name)
		{
			return new FormAnswer{Id = ALL_CATEGORY_ID,	Answer = I_Name };
		}

	}
}

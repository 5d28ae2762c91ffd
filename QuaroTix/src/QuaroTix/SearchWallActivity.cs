/*
 * Shows the wall list for the current category, or the search results in search mode, with
 * pull-to-refresh and a next-page load when the list is scrolled to its end. Every network load is
 * chained onto m_DownloadTask with ContinueWith, so requests run one after another off the UI
 * thread and post their results back with RunOnUiThread. Item and category state lives in
 * FrontController's WallManager. This activity keeps the page number, the mode, the query and
 * whether more pages exist, and saves the page number in the instance state bundle.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using AndroidX.AppCompat.App;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Core;
using Core_2;
using Android.Content.PM;

namespace QuaroTix
{
	[Android.App.Activity (	Label = "@string/app_name", 
							ScreenOrientation = ScreenOrientation.Portrait,
							Theme = "@style/Theme.QuanefenTheme",
							Icon = "@drawable/trasparent")]
    public class SearchWallActivity : SLAppCompatActivity
    {
		private const string CURRENT_PAGE_BUNDLE_KEY = "cPageBundleKey";

		/// <summary>
		/// Starts as an empty task so the first ContinueWith has something to chain to; each load
		/// replaces it with its own continuation.
		/// </summary>
		private Task m_DownloadTask;
        /// <summary>
        /// Set when a page comes back short. While it is true, LoadItemsListAsync does nothing
        /// until a refresh, a category change, a search or a mode change resets it.
        /// </summary>
        private bool m_NoMoreItems;
        private int m_CurrentPage;
        private WallActivity.WALL_MODE m_WallMode;
        private string m_QueryText;

		private PullToRefresharp.Android.Widget.ListView m_ListView;


		public SearchWallActivity()
		{
			m_DownloadTask = Task.Factory.StartNew(() => {});

			m_CurrentPage = 0;
			m_NoMoreItems = false;
			m_WallMode = WallActivity.WALL_MODE.FULL;
			m_QueryText = string.Empty;
		}
		
		private void InitUI()
		{
			SetContentView(Resource.Layout.main_wall);
			
			/** List + interface Refresh */
			m_ListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.wall_list);
			m_ListView.ScrollStateChanged += (object sender, AbsListView.ScrollStateChangedEventArgs e) =>
			{
				OnScrollStateChange(e.ScrollState);
			};
			m_ListView.ItemClick += OnListItemClick;
			m_ListView.RefreshActivated += OnRefreshActivated;
			/** */
			
			/** Get the data */
			if (!Core.FrontController.Instance.m_WallManager.SetupComplete)
			{
				// Categories are fetched first when WallManager is not set up; otherwise the
				// cached items are shown without a request.
				LoadCategoryListAsync();
			}
			else
			{
				FillFirstData();
			}
			/** */
		}

		private void FillFirstData()
		{

			switch (m_WallMode)
			{
				case WallActivity.WALL_MODE.FULL:
				{
					SupportActionBar.SetTitle(Resource.String.wall_title);
					SupportActionBar.Subtitle = Core.FrontController.Instance.m_WallManager.CurrentCategory.Answer;
					break;
				}
				case WallActivity.WALL_MODE.SEARCH:
				{
					SupportActionBar.Title = m_QueryText;
					// In search mode the title is the query and the subtitle names the category
					// searched.
					SupportActionBar.Subtitle = "in " + Core.FrontController.Instance.m_WallManager.CurrentCategory.Answer;
					break;
				}
			}

			// A new adapter over all the items WallManager holds replaces the old one; later pages
			// are appended by FillNextData instead.
			m_ListView.Adapter = new WallItemListAdapter(this, Core.FrontController.Instance.m_WallManager.Items, m_WallMode);
		}

		private void FillNextData(List<WallListItem> i_Items)
		{
			(m_ListView.Adapter as WallItemListAdapter).AddItems(i_Items);
		}

		protected void OnScrollStateChange(ScrollState iScrollState)
		{
			// ScrollState 0 is idle, so the next page is requested when the list stops with its
			// last row visible. Example: with 20 rows, a last visible position of 19 triggers the
			// load.
			if (iScrollState == 0 && m_ListView.LastVisiblePosition == m_ListView.Adapter.Count - 1)
			{
				LoadItemsListAsync(true);
			}
		}
		
		private void ChangeCategory(int i_SelectedCategoryPosition)
		{
			// Clearing the end-of-list flag lets the new category load from page 0.
			m_NoMoreItems = false;
			Core.FrontController.Instance.m_WallManager.SetCurrentCategotyByPosition(i_SelectedCategoryPosition);

			LoadItemsListAsync(false);
		}

		private void SearchItems(string i_QueryText)
		{
			m_NoMoreItems = false;

			m_QueryText = i_QueryText;
			m_WallMode = WallActivity.WALL_MODE.SEARCH;

			// The title shows the query at once, and the results follow from page 0 of the search.
			SupportActionBar.Title = m_QueryText;

			LoadItemsListAsync(false);
		}

		private void CloseSearchMode()
		{
			m_NoMoreItems = false;
			m_WallMode = WallActivity.WALL_MODE.FULL;

			LoadItemsListAsync(false);
		}

		public void OpenSearchMode()
		{
			// Only restores the query text and the mode; no request is made until a search is
			// submitted.
			m_SearchView.SetQuery(m_QueryText, false);
			m_WallMode = WallActivity.WALL_MODE.SEARCH;
		}
		
		private void GoBack()
		{
			// Back in full mode leaves the activity; in search mode it returns to the full list
			// and reloads it.
			switch (m_WallMode)
			{
				case WallActivity.WALL_MODE.FULL:
				{	
					Finish();
					break;
				}
				case WallActivity.WALL_MODE.SEARCH:
				{
					CloseSearchMode();
					break;
				}
			}
		}

		private void OnRefreshActivated(object i_Sender, EventArgs i_Event)
		{
			this.m_NoMoreItems = false;
			LoadItemsListAsync(false);
		}

		#region Threaded 

		private void LoadCategoryListAsync()
		{
			// On success the HUD stays up because LoadItemsListAsync shows and hides its own; each
			// failure branch hides it here.
			ProgressHUD.Show(this, true);

			m_DownloadTask = m_DownloadTask.ContinueWith(t => 
			{
				WallCategoryListParsed parser = Core.FrontController.Instance._RestClientManager.GetWallCategoryList();
				
				this.RunOnUiThread(() =>
				{
					switch(parser.Status)
					{
						case  Parsed.RequestStatus.SUCCESS:
						{
							// The localized "all categories" string is handed to SetupCategory
							// together with the parsed categories.
							Core.FrontController.Instance.m_WallManager.SetupCategory(parser.FormDataList, this.GetString(Resource.String.wall_all_categories));
							SupportActionBar.Subtitle = Core.FrontController.Instance.m_WallManager.CurrentCategory.Answer;
							LoadItemsListAsync(false);
							break;
						}
						case  Parsed.RequestStatus.FAILED_CONNECTION:
						{
							ProgressHUD.Hide(this);
							ConnectionErrorActivity.Show(this);
							break;
						}
						default:
						{
							ProgressHUD.Hide(this);
							ErrorDialog.ShowServerErrorDialog(this);
							break;
						}
					}
				});
			});
		}

		private void LoadItemsListAsync(bool i_NextPage)
		{
			if (!this.m_NoMoreItems)
			{
				Core.WallManager wallManager = Core.FrontController.Instance.m_WallManager;
				
				if (i_NextPage)
				{
					++m_CurrentPage;
					ProgressHUD.ShowToast(this, this.GetString(Resource.String.wall_loading_next_page));
				}
				else
				{
					m_CurrentPage = 0;
					ProgressHUD.Show(this, false);
				}

				// The page is copied so the background call and the later rollback check use the
				// page that was asked for, even if m_CurrentPage changes in the meantime.
				int requestedPage = m_CurrentPage;
				
				m_DownloadTask = m_DownloadTask.ContinueWith(t => 
				{
					WallItemListParsed parser = null;

					// An empty query loads the plain list even in search mode.
					if (m_WallMode == WallActivity.WALL_MODE.FULL || string.IsNullOrEmpty(this.m_QueryText))
					{
						parser = wallManager.LoadItems(requestedPage);
					}
					else
					{
						parser = wallManager.LoadItems(requestedPage, this.m_QueryText);
					}

					this.RunOnUiThread(() =>
					{
						switch(parser.Status)
						{
							case  Parsed.RequestStatus.FAILED_CONNECTION:
							{
								ConnectionErrorActivity.Show(this);
								break;
							}
							case Parsed.RequestStatus.SUCCESS:
							{
								// A short page ends paging. Example: if WALL_MAX_ITEM_PER_PAGE
								// were 20, a page of 20 items keeps paging on and a page of 12
								// turns it off.
								this.m_NoMoreItems = parser.WallList.Count == 0 
													 || parser.WallList.Count < Core.Config.WALL_MAX_ITEM_PER_PAGE;

								if (i_NextPage)
								{
									FillNextData(parser.WallList);
								}
								else
								{
									wallManager.SetupItems(parser.WallList);
									FillFirstData();
								}

								break;
							}

							default:
							{
								ErrorDialog.ShowServerErrorDialog(this);
								break;
							}
						}

						// A first-page load, whatever its status, ends the pull-to-refresh
						// indicator; a failed next page is asked for again on the next scroll.
						if (!i_NextPage)
						{
							m_ListView.OnRefreshCompleted();
						}
						else if (parser.Status != Parsed.RequestStatus.SUCCESS && m_CurrentPage == requestedPage)
						{
							--m_CurrentPage;
						}

						// The HUD or toast is hidden after every outcome.
						ProgressHUD.Hide(this);
					});
				});
			}
		}

		#endregion

		private void StartWallItemActivity(int i_Pos)
		{
			// The item id comes from the adapter row at the clicked position.
			int iItemID = (m_ListView.Adapter as WallItemListAdapter)[i_Pos].Id;

			Intent iWallItemActivity = new Intent(this, typeof(WallItemActivity));
			iWallItemActivity.PutExtra(WallItemActivity.ITEM_ID_INTENT_KEY, iItemID);
			
			this.StartActivity(iWallItemActivity);
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetHeader(this.Resources.GetString(Resource.String.wall_title), true, true);
			m_ActiveSearchView = true;

			// On recreation the page number is read back, and InitUI is deferred to the callback
			// given to UIStarter.Restore together with the current download task.
			if (bundle != null)
			{
				m_CurrentPage = bundle.GetInt(CURRENT_PAGE_BUNDLE_KEY);

				UIStarter iUIStarter = new UIStarter(this, m_DownloadTask);

				iUIStarter.Restore((object s, EventArgs e) =>
				{
					InitUI();
				});
			}
			else
			{
				InitUI();
			}
		}

		protected override void OnResume()
		{
            base.OnResume();
			
			// A screen view is sent on each resume, but only when the wall-list tracking switch is
			// on.
			if (AnalyticsStaticConfig.WALL_LIST_ENABLED)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.WALL_LIST);
            }
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			// Only the page number is saved; the mode and the query are not.
			outState.PutInt(CURRENT_PAGE_BUNDLE_KEY, m_CurrentPage);

			base.OnSaveInstanceState(outState);
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
			
			m_CurrentPage = savedInstanceState.GetInt(CURRENT_PAGE_BUNDLE_KEY);
		}

		
		#region Events 
		
		private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			WallItemListAdapter iWallItemListAdapter = m_ListView.Adapter as WallItemListAdapter;
			// Clicks are ignored while the adapter reports its void state.
			if(!iWallItemListAdapter.m_bIsVoid)
			{
				StartWallItemActivity(e.Position);
			}
		}

		protected override void OnSearchDone(string iTextSearch)
		{
			SearchItems(iTextSearch);
		}

		#endregion


		public override bool OnCreateOptionsMenu(IMenu i_Menu)
		{
			this.MenuInflater.Inflate(Resource.Menu.main_wall_menu, i_Menu);
			return base.OnCreateOptionsMenu(i_Menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				GoBack();
				return true;
			}
			else
			{
				return base.OnOptionsItemSelected(item);
			}
		}

		public override void OnBackPressed()
		{
			// Back follows the same rules as the Up button.
			GoBack();
		}

        protected override void PerformRequestResult(ResponseResult iResponseResult)
        {
        }

        protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
        {
        }
	}
}

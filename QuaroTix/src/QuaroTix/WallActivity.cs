/*
 * Shows a paged list of wall items from the shared wall manager, either for the current category
 * (FULL mode) or for a search query (SEARCH mode). Every download is chained onto one task, so
 * requests run one after another; the network call runs in the continuation and its result is
 * applied back on the UI thread. A first-page load replaces the manager's items and builds a new
 * adapter. A next-page load starts when scrolling stops on the last row, and its rows are appended
 * to the existing adapter. If the manager has not finished setup, categories are fetched before
 * the first page, and back or Home leaves search mode before it closes the activity.
 */
using System.Collections.Generic;
using AndroidX.AppCompat.App;
using Core;
using Core_2;
using FrontController = Core.FrontController;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using System;
using PullToRefresharp.Android.Widget;
using System.Threading.Tasks;
using Com.Nostra13.Universalimageloader.Core;
using ListView = PullToRefresharp.Android.Widget.ListView;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class WallActivity : SLAppCompatActivity
    {
        /// <summary>
        /// Bundle key for the page index: OnSaveInstanceState writes it, and both OnCreate and
        /// OnRestoreInstanceState read it back.
        /// </summary>
        private const string CURRENT_PAGE_BUNDLE_KEY = "cPageBundleKey";

        /// <summary>
        /// Tail of the download chain. Each load calls ContinueWith on it and stores the new task
        /// here, so a load cannot start until the one queued before it has finished.
        /// </summary>
        private Task m_DownloadTask;
        /// <summary>
        /// True once a page came back shorter than a full page. While it is set, LoadItemsListAsync
        /// does nothing, so every action that starts over from page zero clears it first.
        /// </summary>
        private bool m_NoMoreItems;
        /// <summary>
        /// Zero-based index of the page most recently requested. A first-page load sets it to 0 and
        /// each next-page load adds one.
        /// </summary>
        private int m_CurrentPage;
        /// <summary>
        /// Chooses between category items and search results, and also sets the header texts and
        /// which empty-list message the adapter shows.
        /// </summary>
        private WALL_MODE m_WallMode;
        /// <summary>
        /// Last query text. It is kept when search mode closes, so OpenSearchMode can put it back
        /// in the search view.
        /// </summary>
        private string m_QueryText;

        private ListView m_ListView;
        private EcoAdviceHelper m_EcoAdviceHelper;

        /// <summary>
        /// Takes the submitted search text and starts a search from page zero.
        /// </summary>
        protected override void OnSearchDone(string iTextSearch)
        {
            SearchItems(iTextSearch);
        }

        protected override void PerformRequestResult(ResponseResult iResponseResult)
        {
        }

        protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
        {
        }

        /// <summary>
        /// Clears the end-of-list flag so the new query can page again, and shows the query as the
        /// title before the load is queued.
        /// </summary>
        void SearchItems(string i_QueryText)
        {
            m_NoMoreItems = false;
            m_QueryText = i_QueryText;
            m_WallMode = WALL_MODE.SEARCH;
            this.SupportActionBar.Title = m_QueryText;
            LoadItemsListAsync(false);
        }

        /// <summary>
        /// Keeps m_QueryText and only changes the mode. The title and subtitle are reset by
        /// FillFirstData once the reload succeeds.
        /// </summary>
        void CloseSearchMode()
        {
            m_NoMoreItems = false;
            m_WallMode = WALL_MODE.FULL;
            LoadItemsListAsync(false);
        }

        /// <summary>
        /// Refills the search view with the last query without submitting it (false) and marks
        /// search mode. It does not reload anything.
        /// </summary>
        public void OpenSearchMode()
        {
            m_SearchView.SetQuery(m_QueryText, false);
            m_WallMode = WALL_MODE.SEARCH;
        }

        public WallActivity() 
        {
            // Seeds the chain with an empty task so the first ContinueWith has something to
            // follow.
            m_DownloadTask = Task.Factory.StartNew(() => { });
            m_CurrentPage = 0;
            m_NoMoreItems = false;
            m_WallMode = WALL_MODE.FULL;
            m_QueryText = string.Empty;
        }

        /// <summary>
        /// Builds the layout and wires the list events, then starts the first load. If setup is
        /// incomplete, categories are downloaded first. Otherwise the manager's current items are
        /// shown at once, with no request.
        /// </summary>
        private void InitUI()
        {
            SetContentView(Resource.Layout.wall);
            m_ListView = FindViewById<ListView>(Resource.Id.wall_list);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetTitle(Resource.String.title_activity_wall);

            // Only the Idle scroll state is acted on, in OnScrollStateChange.
            m_ListView.ScrollStateChanged += (sender, e) => OnScrollStateChange(e.ScrollState);
            m_ListView.ItemClick += OnListItemClick;
        
            // A pull gesture reloads page zero, and LoadItemsListAsync calls OnRefreshCompleted
            // when that load finishes.
            m_ListView.RefreshActivated += OnRefreshActivated;
            if (!FrontController.Instance.m_WallManager.SetupComplete)
            {
                LoadCategoryListAsync();
            }
            else
            {
                FillFirstData();
            }

            //EcoAdviceHelper
            RelativeLayout wrapper = FindViewById<RelativeLayout>(Resource.Id.wall_activity_wrapper);
            // The helper is attached to the layout wrapper here and released in OnDestroy through
            // OnDestroyView.
            m_EcoAdviceHelper = new EcoAdviceHelper(this);
            m_EcoAdviceHelper.OnCreate(wrapper);
        }

        /// <summary>
        /// Sets the header for the current mode, then replaces the adapter with a new one over the
        /// manager's Items list. The adapter keeps that list object, so AddItems later appends to
        /// it.
        /// </summary>
        void FillFirstData()
        {
            switch (m_WallMode)
            {
                case WALL_MODE.FULL:
                {
                    SupportActionBar.SetTitle(Resource.String.title_activity_wall);
                    SupportActionBar.Subtitle = FrontController.Instance.m_WallManager.CurrentCategory.Answer;
                    break;
                }
                case WALL_MODE.SEARCH:
                {
                    SupportActionBar.Title = m_QueryText;
                    // In search mode the title is the query and the subtitle names the category
                    // searched, e.g. "in " followed by the category answer.
                    SupportActionBar.Subtitle = "in " + FrontController.Instance.m_WallManager.CurrentCategory.Answer;
                    break;
                }
            }
            m_ListView.Adapter = new WallItemListAdapter(this, FrontController.Instance.m_WallManager.Items, m_WallMode);
        }

        /// <summary>
        /// Appends to the adapter that FillFirstData installed. It relies on that adapter already
        /// being a WallItemListAdapter.
        /// </summary>
        void FillNextData(List<WallListItem> i_Items)
        {
            ((WallItemListAdapter)m_ListView.Adapter).AddItems(i_Items);
        }

        /// <summary>
        /// Asks for the next page when the list stops scrolling with its last row visible. For
        /// example, with 20 rows, LastVisiblePosition 19 equals Count - 1, so page m_CurrentPage +
        /// 1 is requested.
        /// </summary>
        protected void OnScrollStateChange(ScrollState iScrollState)
        {
            if (iScrollState == ScrollState.Idle)
            {
                if (m_ListView.LastVisiblePosition == m_ListView.Adapter.Count - 1)
                {
                    LoadItemsListAsync(true);
                }
            }
        }

        /// <summary>
        /// Moves the manager to the category at that list position and reloads from page zero with
        /// paging re-enabled.
        /// </summary>
        private void ChangeCategory(int i_SelectedCategoryPosition)
        {
            m_NoMoreItems = false;
            FrontController.Instance.m_WallManager.SetCurrentCategotyByPosition(i_SelectedCategoryPosition);
            LoadItemsListAsync(false);
        }

        /// <summary>
        /// Releases the eco-advice helper before the base teardown.
        /// </summary>
        protected override void OnDestroy()
        {
            m_EcoAdviceHelper.OnDestroyView();
            base.OnDestroy();
        }

        /// <summary>
        /// In search mode, back returns to the full category list. In full mode it closes the
        /// activity.
        /// </summary>
        private void GoBack()
        {
            switch (m_WallMode)
            {
                case WALL_MODE.FULL:
                {
                    Finish();
                    break;
                }
                case WALL_MODE.SEARCH:
                {
                    CloseSearchMode();
                    break;
                }
            }    
        }

        private void OnRefreshActivated(object i_Sender, EventArgs i_Event)
        {
            m_NoMoreItems = false;
            LoadItemsListAsync(false);
        }

        #region Download
        
        /// <summary>
        /// Fetches the category list through the chain. On success it installs the categories,
        /// passing the localized wall_all_category label, shows the current category as the
        /// subtitle, and then queues the first item page. Connection and other failures open their
        /// error screens, and no items are loaded.
        /// </summary>
        void LoadCategoryListAsync()
        {
			ProgressHUD.Show (this, true);
            // The request runs in the continuation, and the UI is only touched inside
            // RunOnUiThread.
            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
            {
                var parser = FrontController.Instance._RestClientManager.GetWallCategoryList();
                RunOnUiThread(() =>
                {
                    ProgressHUD.Hide(this);
                    switch (parser.Status)
                    {
                        case Parsed.RequestStatus.CONNECTION_ERROR:
                        {
                            ConnectionErrorActivity.Show(this);
                            break;
                        }
                        case Parsed.RequestStatus.SUCCESS:
                        {
                            FrontController.Instance.m_WallManager.SetupCategory(parser.FormDataList, this.GetString(Resource.String.wall_all_category));
                            this.SupportActionBar.Subtitle = FrontController.Instance.m_WallManager.CurrentCategory.Answer;
                            // Queued from the UI thread after this continuation, so the items
                            // request follows the category request in the chain.
                            LoadItemsListAsync(false);
                            break;
                        }
                        default:
                        {
                            ErrorDialog.ShowServerErrorDialog(this);
                            break;
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Loads page zero (i_NextPage false, full progress HUD) or the page after m_CurrentPage
        /// (true, toast). Nothing happens while m_NoMoreItems is set.
        /// </summary>
        void LoadItemsListAsync(bool i_NextPage)
        {
            if (!m_NoMoreItems)
            {
                // The manager is read here, on the calling thread, and then used inside the
                // continuation.
                var wallManager = FrontController.Instance.m_WallManager;
                if (i_NextPage)
                {
                    ++m_CurrentPage;
					ProgressHUD.ShowToast (this, GetString (Resource.String.wall_wait));
                }
                else
                {
                    m_CurrentPage = 0;
					ProgressHUD.Show(this, false);
                }

				
                // The closure reads m_WallMode and m_QueryText when the task runs, not when it is
                // queued. The page is taken when the task is queued.
                int page = m_CurrentPage;
                m_DownloadTask = m_DownloadTask.ContinueWith(t =>
                {
									WallItemListParsed parser;
									// FULL mode, or a SEARCH with an empty query, loads the
									// unfiltered page. Only a non-empty query in SEARCH mode uses
									// the text overload.
									if (m_WallMode == WALL_MODE.FULL || string.IsNullOrEmpty (m_QueryText)) {
										parser = wallManager.LoadItems (page);
									} else {					
										parser = wallManager.LoadItems (page, m_QueryText);
									}
									RunOnUiThread (() => {
										switch (parser.Status) {
										case Parsed.RequestStatus.CONNECTION_ERROR: {
												ConnectionErrorActivity.Show (this);
                                    break;
                                }
                            case Parsed.RequestStatus.SUCCESS:
                                {
                                    // Paging stops on an empty page or one shorter than
                                    // Config.WALL_MAX_ITEM_PER_PAGE. With a limit of 20: 20 rows
                                    // keep paging (flag false), 7 rows stop it (true), and 0 rows
                                    // stop it (true).
                                    m_NoMoreItems = !(parser.WallList.Count != 0 && parser.WallList.Count >= Config.WALL_MAX_ITEM_PER_PAGE);
                                    if (i_NextPage)
                                    {                                  
                                        // A next page is appended to the current adapter. A first
                                        // page replaces the manager's items.
                                        FillNextData(parser.WallList);
                                    }
                                    else
                                    {
                                        // Replaces the manager's items first, because
                                        // FillFirstData builds the new adapter from
                                        // wallManager.Items.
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
                            m_ListView.OnRefreshCompleted();
                        else if (parser.Status != Parsed.RequestStatus.SUCCESS && m_CurrentPage >= page)
                            m_CurrentPage = page - 1;
                        // Runs after every status, so the indicator shown when the load was queued
                        // is dismissed even on failure.
                        ProgressHUD.Hide(this);
                    });
                });
            }
        }

        #endregion

        /// <summary>
        /// Shows the categories as a single-choice list, with the current one preselected. If no
        /// categories are loaded, a server error dialog is shown instead.
        /// </summary>
        void ShowCategoriesDialog()
        {
            var wallManager = FrontController.Instance.m_WallManager;
            if (wallManager.Categories == null || wallManager.Categories.Count == 0)
            {
                ErrorDialog.ShowServerErrorDialog(this);
                return;
            }

            // Local copy that the selection handler updates. The category only changes when OK is
            // pressed, so dismissing the dialog leaves it as it was.
            int selectedCategoryPosition = wallManager.CurrentCategoryPosition;
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);
            dialog.SetTitle(Resource.String.wall_category_popup_title);
            dialog.SetSingleChoiceItems(new TypeListAdapter(this,wallManager.Categories,TypeListAdapter.FORM_ANSWER_CEL_TYPE.LARGE)
                ,selectedCategoryPosition,
                (s,e) =>
                {
                    selectedCategoryPosition = e.Which;
                });
            dialog.SetPositiveButton(Resource.String.ok,(s,e) => 
                {
                    ChangeCategory(selectedCategoryPosition);                
                });

            dialog.Show();
        }

        void ShowDistanceFilterDialog()
        {
            Intent intent = new Intent(this, typeof(WallDistanceFilterActivity));
            // Request code 101 is matched in OnActivityResult.
            StartActivityForResult(intent, 101);
        }

        /// <summary>
        /// When the distance filter screen returns Ok, paging is re-enabled and the list reloads
        /// from page zero.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok && requestCode == 101)
            {
                m_NoMoreItems = false;
                LoadItemsListAsync(false);
            }
        }

        void StartMyItemListActivity()
        {
            Intent intent = new Intent(this, typeof(WallMyItemListActivity));
            StartActivity(intent);
        }

        void StartSearchWallActivity()
        {
            Intent intent = new Intent(this, typeof(SearchWallActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Passes the tapped row's Id under WallItemActivity.ITEM_ID_INTENT_KEY, which
        /// WallItemActivity reads in OnCreate.
        /// </summary>
        void StartWallItemActivity(int i_Pos)
        {
            int id = ((WallItemListAdapter)m_ListView.Adapter)[i_Pos].Id;
            Intent intent = new Intent(this, typeof(WallItemActivity));
            intent.PutExtra(WallItemActivity.ITEM_ID_INTENT_KEY, id);
            StartActivity(intent);
        }

        void StartNewItemActivity()
        {
            Intent intent = new Intent(this, typeof(WallNewItemActivity));
            StartActivity(intent);
        }

        #region Android Activity OverRide

        /// <summary>
        /// After recreation, the saved page index is restored and InitUI is handed to
        /// UIStarter.Restore along with the download chain. When the manager is already set up,
        /// InitUI shows its items without a request, and the restored page lets the next scroll
        /// continue from where it was.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetHeader(this.Resources.GetString (Resource.String.title_activity_wall),true,true);
			m_ActiveSearchView = true;
            if (bundle != null)
            {
                m_CurrentPage = bundle.GetInt(CURRENT_PAGE_BUNDLE_KEY);
                UIStarter starter = new UIStarter(this, m_DownloadTask);
                starter.Restore((s, e) => InitUI());
            }
            else
            {
                InitUI();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Records the page view only when the analytics flag for the wall list is on.
            if(AnalyticsStaticConfig.WALL_LIST_ENABLED)
				GoogleAnalyticsService.Instance.Track_App_Page(this,AnalyticsStaticConfig.WALL_LIST);
        }
      
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Written before the base call so the page index is part of the saved state.
            outState.PutInt(CURRENT_PAGE_BUNDLE_KEY, m_CurrentPage);
            
            base.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            m_CurrentPage = savedInstanceState.GetInt(CURRENT_PAGE_BUNDLE_KEY);
        }

        #endregion
        #region UI Events

        /// <summary>
        /// Ignores taps while the adapter's last built row was the empty-list placeholder, which
        /// has no item to open.
        /// </summary>
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if(!(m_ListView.Adapter as WallItemListAdapter).m_bIsVoid)
                StartWallItemActivity(e.Position);
        }

        public override bool OnCreateOptionsMenu(IMenu i_Menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.wall, i_Menu);    
            return base.OnCreateOptionsMenu(i_Menu);
        }

        /// <summary>
        /// Home goes through GoBack, so it behaves like the back key. Unknown items fall through to
        /// the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_wall_new_item:
                    StartNewItemActivity();
                    return true;
                case Resource.Id.menu_wall_category:
                    ShowCategoriesDialog();
                    return true;
                case Resource.Id.menu_wall_my_item:
                    StartMyItemListActivity();
                return true;
                case Resource.Id.menu_wall_distance:
                    ShowDistanceFilterDialog();
                    return true;
                case Android.Resource.Id.Home:
                    GoBack();
                    return true;
            }     
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Back is routed through GoBack rather than the base, so in search mode it returns to the
        /// full list instead of closing.
        /// </summary>
        public override void OnBackPressed()
        {
	        GoBack();
        }
        #endregion

        /// <summary>
        /// FULL lists the current category, and SEARCH lists results for m_QueryText.
        /// </summary>
        public enum WALL_MODE
        {
            FULL,
            SEARCH
        }
    }
}

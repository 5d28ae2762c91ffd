/*
 * Shows a paged, pull-to-refresh list of reminder items for one notification type, fetched either
 * as a plain list or as the result of a text search. Every fetch is chained onto m_tTask, so
 * requests run one after another off the UI thread, and each result is applied on the UI thread.
 * The first page that has rows builds the backing list and adapter, and later pages append to that
 * list. Reaching the last row while scrolling raises the page counter and asks for the next page,
 * and pull-to-refresh resets paging. The flags m_bFirstTime, m_bNoMoreElem, m_bAlreadyLoaded and
 * m_bUsingSearch decide which fetch runs and how its result is merged.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using Core_2;
using PullToRefresharp.Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace QuaroTix
{
    [Activity (Label = "FragmentReminderList")]			
    public class FragmentReminderList : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Each queued request reads this type when it runs, not when it is queued, so it must be
        /// set before the first request gets its turn.
        /// </summary>
        public void SetRequestType(int iType)
        {
            m_iType = iType;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // An already finished empty task gives the first fetch something to chain onto with
            // ContinueWith; a recreated view starts a new chain.
            m_tTask = Task.Factory.StartNew(() => { });
            m_aMyActivity = this.Activity;

            View myView = inflater.Inflate (Resource.Layout.ReminderListLayout, container, false);

            m_lListView = myView.FindViewById<PullToRefresharp.Android.Widget.ListView> (Resource.Id.remindersnewspull_listview);
            m_lListView.RefreshActivated += RefreshMyContent;
            m_lListView.ScrollStateChanged += (object sender, AbsListView.ScrollStateChangedEventArgs e) => {
                OnScrollStateChange(e.ScrollState);
            };
            m_lListView.DividerHeight = 0;
            m_lListView.Divider.SetColorFilter(Color.Green,PorterDuff.Mode.Clear);

            m_txtEmptyList = myView.FindViewById<TextView>(Resource.Id.remindernewslist_emptylist);
            // Stays hidden until a first-page result comes back empty.
            m_txtEmptyList.Visibility = ViewStates.Gone;

            // On recreation, app state is reinitialised and UIStarter restores before the list is
            // filled. The restore callback moves onto the UI thread before it touches any views.
            if (savedInstanceState != null)
            {
                RecostructionUtils.ReInit(m_aMyActivity);

                UIStarter rec = new UIStarter(m_aMyActivity,m_tTask);
                rec.Restore(new EventHandler( (s, e) =>
                    {
                        m_aMyActivity.RunOnUiThread(new Action(() => {
                            InitUIAndGetAndFillInformations();
                        }));
                    }));
            }
            else
            {
                InitUIAndGetAndFillInformations();
            }

            return myView;
        }

        /// <summary>
        /// Queues a search request. With iPaging false, the result replaces the list as page 0.
        /// With iPaging true, the page at m_iPageCount is appended. Example: after search pages 0
        /// and 1 have loaded, m_iPageCount is 1; scrolling to the end raises it to 2 and calls this
        /// with iPaging true, so page 2 is requested and appended.
        /// </summary>
        public void UpdateInformationWithASearch(string iSearchText, Boolean iPaging=false)
        {
            m_sSearchText = iSearchText;
            m_bUsingSearch = true;

            // The waiting HUD is shown only while the fragment is attached, but the result handler
            // dismisses it whatever the status.
            if (this.IsAdded)
                AndHUD.Shared.Show(m_aMyActivity,this.m_aMyActivity.Resources.GetString(Resource.String.generic_waiting),-1);
            
            // Chaining onto m_tTask keeps a search from overtaking a fetch that is still running,
            // so pages come back in the order they were asked for.
            // A new search asks for the first page; a search's next page takes the page number
            // when this method is called, not when the continuation runs.
            Int32 l_iPage = iPaging ? m_iPageCount : 0;
            m_tTask = m_tTask.ContinueWith (t => {
                InformationData e = new InformationData();
                e.AddParam(ParamsInfo.PK_NOTIFICATION_TYPE, m_iType);
                e.AddParam(ParamsInfo.PK_NOT_PAGECOUNT, l_iPage);
                e.AddParam(ParamsInfo.PK_NEWSREMINDER_SEARCH_QUERY, iSearchText);

                ReminderNewsListResponseResult rr = (ReminderNewsListResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_SEARCHREMINDERNEWSLIST, e);

                ((Activity)this.Activity).RunOnUiThread (() => {
                    AndHUD.Shared.Dismiss(m_aMyActivity);

                    switch (rr.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            // A fresh search resets the paging state and empties the old rows, so
                            // the code below treats the result as a first page.
                            if (!iPaging)
                            {
                                m_bAlreadyLoaded = false;
                                m_bFirstTime = true;
                                m_iPageCount = 0;
                                m_bNoMoreElem = false;
                                if (m_lListInformation!=null)
                                    m_lListInformation.Clear();
                            }
                            // A first page that has rows builds a new list and adapter. An empty
                            // first page only shows the empty text and leaves m_bFirstTime true,
                            // so the next result with rows is again treated as the first page.
                            if (m_bFirstTime)
                            {
                                if (rr.IsEmpty)
                                {
                                    m_txtEmptyList.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    m_txtEmptyList.Visibility = ViewStates.Gone;
                                    m_bFirstTime = false;
                                    m_lListInformation = new System.Collections.Generic.List<NotificationNewsInformation>();
                                    m_lListInformation.AddRange(rr.data.NotificationsList);
                                    m_rnlaAdapter = new ReminderNewsListAdapter(m_aMyActivity,m_lListInformation);
                                    m_lListView.Adapter = m_rnlaAdapter;
                                }
                            }
                            else
                            {
                                // Later pages append to the list the adapter was built with, and
                                // NotifyDataSetChanged below redraws the rows.
                                m_lListInformation.AddRange(rr.data.NotificationsList);
                            }

                            // An empty page stops paging on scroll until a refresh or a new search
                            // sets this flag back to false.
                            if (rr.data.NotificationsList.Count == 0)
                            {
                                m_bNoMoreElem = true;
                            }

                            if (m_rnlaAdapter!=null)
                                m_rnlaAdapter.NotifyDataSetChanged();

                            // Once this is set, InitUIAndGetAndFillInformations reattaches the
                            // existing adapter instead of fetching again when the view is
                            // recreated.
                            m_bAlreadyLoaded = true;

                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            // A connection error opens the connection-lost screen and leaves the
                            // list as it was.
                            this.PerformConnectionLost();
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_REMINDER_NEWS_SEARCH_MIN_ERROR:
                            // Too short a search text shows a three-second toast instead of
                            // results.
                            AndHUD.Shared.ShowToast (this.Activity, this.Activity.Resources.GetString (Resource.String.reminder_news_search_min), MaskType.Black, new TimeSpan(0, 0, 3));
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            break;
                        default:
                            break;
                    }
                });
            });
        }
        #region PRIVATE
        private void InitUIAndGetAndFillInformations(String iSearchText=null)
        {
            // Each view creation leaves search mode, so later refreshes and paging use the plain
            // list request.
            m_bUsingSearch = false;

            if (!m_bAlreadyLoaded)
                GetAndFillInformations();
            else
            {
                if(m_rnlaAdapter!=null)
                    m_lListView.Adapter = m_rnlaAdapter;
            }
        }
        /// <summary>
        /// Pull-to-refresh goes back to page 0 and runs whichever fetch is active. For the plain
        /// list, m_bFirstTime makes the result replace the list; a search resets its own state
        /// because iPaging is false. OnRefreshCompleted runs right after the request is queued, so
        /// the indicator ends before the data arrives.
        /// </summary>
        void RefreshMyContent(object sender, EventArgs e)
        {
            ((Activity)this.Activity).RunOnUiThread (new Action (() => {
                m_iPageCount = 0;
                m_bNoMoreElem = false;

                m_bFirstTime = true;

                if (!m_bUsingSearch)
                    GetAndFillInformations ();
                else
                    UpdateInformationWithASearch (m_sSearchText);

                m_lListView.OnRefreshCompleted();
            }));
        }

        private void OnScrollStateChange(ScrollState iScrollState)
        {
            if (iScrollState == ScrollState.Idle)
            {
                // Asks for the next page only when the scroll comes to rest with the last row in
                // view; Adapter is not set until a first page with rows arrives.
                if (m_lListView.Adapter != null && m_lListView.LastVisiblePosition == m_lListView.Adapter.Count-1)
                {
                    // Stays true after an empty page, so scrolling to the end does nothing more
                    // until a refresh or a new search.
                    if (!m_bNoMoreElem)
                    {
                        // The page number goes up before the request is queued, and the request
                        // takes it when queued.
                        m_iPageCount++;

                        // Example: with page 0 loaded, m_iPageCount goes from 0 to 1, and page 1
                        // is requested and appended.
                        if (!m_bUsingSearch)
                            GetAndFillInformations();
                        else
                            UpdateInformationWithASearch(m_sSearchText, true);
                    }
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// The result code goes to the hosting activity's OnActivityResult, not to this fragment.
        /// </summary>
        protected void PerformConnectionLost()
        {
            this.Activity.StartActivityForResult (typeof(QuanefenConnectionLostActivity), ParamsInfo.PK_CONNECTION_LOST);
        }

        /// <summary>
        /// Queues a fetch for the current page without resetting any flags, so the result is
        /// appended unless m_bFirstTime is still true.
        /// </summary>
        public void ReloadContent()
        {
            GetAndFillInformations();
        }

        /// <summary>
        /// Follows the same success path as a search but resets nothing, so how the result is
        /// merged depends on the flags the caller set beforehand.
        /// </summary>
        private void GetAndFillInformations()
        {
            if (this.IsAdded)
                AndHUD.Shared.Show(m_aMyActivity,this.m_aMyActivity.Resources.GetString(Resource.String.generic_waiting),-1);
            
            // The page is read now, so a later scroll that raises m_iPageCount does not change a
            // request that is already queued.
            Int32 l_iPage = m_iPageCount;
            m_tTask = m_tTask.ContinueWith (t => {
                InformationData e = new InformationData();
                e.AddParam(ParamsInfo.PK_NOTIFICATION_TYPE, m_iType);
                e.AddParam(ParamsInfo.PK_NOT_PAGECOUNT, l_iPage);

                ReminderNewsListResponseResult rr = (ReminderNewsListResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETREMINDERNEWSLIST, e);

                ((Activity)this.Activity).RunOnUiThread (() => {
                    AndHUD.Shared.Dismiss(m_aMyActivity);

                    switch (rr.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            if (m_bFirstTime)
                            {
                                if (rr.IsEmpty)
                                {
                                    m_txtEmptyList.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    m_txtEmptyList.Visibility = ViewStates.Gone;
                                    m_bFirstTime = false;
                                    m_lListInformation = new System.Collections.Generic.List<NotificationNewsInformation>();
                                    m_lListInformation.AddRange(rr.data.NotificationsList);
                                    m_rnlaAdapter = new ReminderNewsListAdapter(m_aMyActivity,m_lListInformation);
                                    m_lListView.Adapter = m_rnlaAdapter;
                                }
                            }
                            else
                            {
                                m_lListInformation.AddRange(rr.data.NotificationsList);
                            }

                            // An empty page stops paging on scroll until a refresh sets this flag
                            // back to false.
                            if (rr.data.NotificationsList.Count == 0)
                            {
                                m_bNoMoreElem = true;
                            }

                            if (m_rnlaAdapter!=null)
                                m_rnlaAdapter.NotifyDataSetChanged();

                            m_bAlreadyLoaded = true;

                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            this.PerformConnectionLost();
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            break;
                        default:
                            break;
                    }
                });
            });
        }

        /// <summary>
        /// Stays true until a page with rows has built the list and adapter; a refresh or a new
        /// search sets it back to true.
        /// </summary>
        private Boolean m_bFirstTime = true;
        /// <summary>
        /// The last task in the request chain; each fetch replaces it with its own continuation.
        /// </summary>
        private Task m_tTask;
        private Int32 m_iType;
        /// <summary>
        /// Zero-based number of the last page requested.
        /// </summary>
        private Int32 m_iPageCount;
        private Boolean m_bNoMoreElem, m_bAlreadyLoaded, m_bUsingSearch;
        /// <summary>
        /// The last search text, reused when a refresh or paging happens in search mode.
        /// </summary>
        private String m_sSearchText;
        private TextView m_txtEmptyList;
        private Activity m_aMyActivity;
        private System.Collections.Generic.List<NotificationNewsInformation> m_lListInformation;
        private ReminderNewsListAdapter m_rnlaAdapter;
        private PullToRefresharp.Android.Widget.ListView m_lListView;
        #endregion
    }
}

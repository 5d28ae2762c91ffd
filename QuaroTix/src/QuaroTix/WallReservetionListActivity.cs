/*
 * Shows a paged, pull-to-refresh list of reservations for one item, whose id and name arrive as
 * intent extras. Page requests go through LoadItemsListAsync, which chains each request onto
 * m_DownloadTask so requests run one after another off the UI thread, then updates the adapter on
 * the UI thread. Page 0 replaces the adapter and later pages append to it. Scrolling to the last
 * row asks for the next page, pulling to refresh reloads page 0, and m_NoMoreItems stops paging
 * once a short page arrives. Tapping a row opens a reused options dialog, whose email action opens
 * a send-email dialog for the selected reservation.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using PullToRefresharp.Android.Widget;
using Core;
using static QuaroTix.ProgressHUD;

namespace QuaroTix
{
    [Activity(
        Label = "@string/app_name",
        Theme = "@style/Theme.QuanefenTheme",
        Icon = "@drawable/trasparent",
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class WallReservetionListActivity : AppCompatActivity
    {
        /// <summary>
        /// The intent keys below also serve as saved-state keys for the item id and name.
        /// </summary>
        private const string CURRENT_PAGE_BUNDLE_KEY = "cReservBundleKey";

        public const string ITEM_ID_INTENT_KEY = "cIdResIntentKey";
        public const string ITEM_NAME_INTENT_KEY = "cNameResIntentKey";

        /// <summary>
        /// Tail of the request chain; each load continues from it, so only one request runs at a
        /// time.
        /// </summary>
        private Task        m_DownloadTask;
        /// <summary>
        /// Set when a page comes back short; blocks all loads until a refresh clears it.
        /// </summary>
        private bool        m_NoMoreItems;
        private int         m_CurrentPage;
        private int         m_ItemId;
        private string      m_ItemName;

        private WallReservationOptionDialogFragment     m_ReservationOptionsDialog;
        private WallReservation                         m_SelectedItem;

        private PullToRefresharp.Android.Widget.ListView m_ListView;

        // First paging request [onCreate], config equals 0.
        public WallReservetionListActivity()
        {
            // A finished empty task gives the first ContinueWith something to chain onto.
            m_DownloadTask = Task.Factory.StartNew(() => { });
            m_CurrentPage = 0;
            m_NoMoreItems = false;
        }

        // Inits view elements/views
        private void InitUI()
        {
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.WallReservationList);
            
            m_ListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.wallReservationListView);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = m_ItemName;
            SupportActionBar.SetSubtitle(Resource.String.txt_res_menu_entry);

            // Only the Idle scroll state is acted on, so a fling checks for more data once, when
            // it stops.
            m_ListView.ScrollStateChanged += (sender, e) => OnScrollStateChange(e.ScrollState);
            m_ListView.ItemClick += OnListItemClick;
            m_ListView.RefreshActivated += OnRefreshActivated;

            // The first page is requested as soon as the list exists.
            LoadItemsListAsync(false);
        }

        // Configs the Reservations list's first page
        private void FillFirstData(List<Core.WallReservation> i_Items)
        {
            // A new adapter discards the rows of earlier pages, which is how a refresh replaces
            // the list.
            m_ListView.Adapter = new WallReservationListAdapter(this, i_Items);
        }

        // Adds a reservation to the list's next pages
        private void FillNextData(List<Core.WallReservation> i_Items)
        {
            ((WallReservationListAdapter)m_ListView.Adapter).AddItems(i_Items);
        }

        // Scroll at the List's boundaires trigger paging loading
        private void OnScrollStateChange(ScrollState iScrollState)
        {
            if (iScrollState == ScrollState.Idle)
            {
                // Loads more only when the last row is visible: with 20 rows, a
                // LastVisiblePosition of 19 requests the next page.
                if (m_ListView.LastVisiblePosition == m_ListView.Adapter.Count - 1)
                {
                    LoadItemsListAsync(true);
                }
            }
        }

        // Opens an Options's dialog fragment raised by selecting a reservation item click
        private void OpenOptionsDialog(int i_Pos)
        {
            WallReservation item;
            try
            {
                item = (WallReservation)((WallReservationListAdapter)m_ListView.Adapter)[i_Pos];
                m_SelectedItem = item;
                AndroidX.Fragment.App.FragmentTransaction ft = SupportFragmentManager.BeginTransaction();

                // Create and show the dialog.
                if (m_ReservationOptionsDialog == null)
                {
                    // One dialog instance is reused, so the email handler is attached only once.
                    // It reads m_SelectedItem rather than item, so it acts on the latest
                    // selection.
                    m_ReservationOptionsDialog = new WallReservationOptionDialogFragment();
                    m_ReservationOptionsDialog.OnOpenEmailDialogEvent += (sender, e) => OpenSendEmailDialog(m_SelectedItem);
                }

                // Setup runs on every open, loading the tapped reservation before Show.
                m_ReservationOptionsDialog.Setup(item);
                m_ReservationOptionsDialog.Show(ft, "opt_res_dialog_fragment");
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // An IndexOutOfRangeException raised while opening the dialog is only logged.
                System.Console.WriteLine("wallReservationList Error: " + ex.Message);
            }
        }

        // Opens a dialog to write an email to a reservation's buyer
        private void OpenSendEmailDialog(WallReservation i_Item)
        {
            AndroidX.Fragment.App.FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
            // A new fragment is created for each request and gets only the buyer's name and the
            // reservation id.
            WallSendEmailDialogFragment sendEmailDialogFragment = new WallSendEmailDialogFragment();
            sendEmailDialogFragment.Setup(i_Item.Buyer, i_Item.Id);
            sendEmailDialogFragment.Show(ft, "opt_res_email_dialog_fragment");
        }

        private void GoBack()
        {
            Finish();
        }

        // Refresh's action to get the latest reservations
        private void OnRefreshActivated(object i_Sender, EventArgs i_Event)
        {
            // Re-enables paging before reloading page 0, because the refreshed data may have more
            // pages.
            m_NoMoreItems = false;
            LoadItemsListAsync(false);
        }

        // Loads Reservations async
        // Params: iNextPage::bool - loads new page if true, else loads first page
        private void LoadItemsListAsync(bool i_NextPage)
        {
            // Once m_NoMoreItems is set, scroll paging does nothing; only OnRefreshActivated
            // clears the flag.
            if (m_NoMoreItems == false)
            {
                var manager = FrontController.Instance.m_WallManager;

                // Next page
                if (i_NextPage)
                {
                    // Incremented before the request is queued, which takes the page then.
                    ++m_CurrentPage;
                    // A next page shows a short toast, while the first page shows a blocking
                    // progress HUD.
                    this.ShowToast(this.GetString(Resource.String.txt_loading));
                }
                // First page
                else
                {
                    m_CurrentPage = 0;
                    ProgressHUD.Show(this, false);
                }

                // Captured so the request and the rollback check below use this call's page
                // number, even if m_CurrentPage changes while the request waits in the chain.
                int page = m_CurrentPage;
                // Loads Reservations list from framework
                m_DownloadTask = m_DownloadTask.ContinueWith(t =>
                {
                    // Runs on a pool thread after every earlier request in the chain has finished.
                    var parser = manager.LoadReservationList(page, m_ItemId);

                    RunOnUiThread(() =>
                    {
                        switch (parser.Status)
                        {
                            case Core.Parsed.RequestStatus.SUCCESS:
                                // A page shorter than WALL_MAX_ITEM_PER_PAGE is taken as the last
                                // one. A page of exactly that size leaves paging on, so the next
                                // scroll can fetch an empty page, which then stops it.
                                m_NoMoreItems = (parser.ReservationList.Count == 0) || (parser.ReservationList.Count < Core.Config.WALL_MAX_ITEM_PER_PAGE);

                                // Fill list data's on different occasion
                                if (i_NextPage)
                                {
                                    FillNextData(parser.ReservationList);
                                }
                                else
                                {
                                    FillFirstData(parser.ReservationList);
                                }

                                break;
                            case Core.Parsed.RequestStatus.NO_INTERNET_CONNECTION:
                                ConnectionErrorActivity.Show(this);
                                break;
                            default:
                                ErrorDialog.ShowServerErrorDialog(this);
                                break;
                        }

                        // A first-page load, whatever its status, ends the pull-to-refresh
                        // indicator; a failed next page is asked for again on the next scroll.
                        if (!i_NextPage)
                        {
                            m_ListView.OnRefreshCompleted();
                        }
                        else if (parser.Status != Core.Parsed.RequestStatus.SUCCESS && m_CurrentPage == page)
                        {
                            // Example: page 2 fails while m_CurrentPage is still 2, so the counter
                            // drops back to 1 and the next scroll asks for page 2 again; if a
                            // later call has already moved the counter, it is left alone.
                            --m_CurrentPage;
                        }

                        ProgressHUD.Hide(this);
                    });
                });
            }
        }



        /*********************************/
        /* START: OVERRIDE LYFECICLE METHODS */
        /*********************************/


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // A restored activity takes its state from the bundle and builds the UI through the
            // UIStarter restore callback, handing it the current task chain. A fresh start reads
            // the intent extras, with item id 0 when none is given.
            if (bundle != null)
            {
                m_CurrentPage = bundle.GetInt(CURRENT_PAGE_BUNDLE_KEY);
                m_ItemId = bundle.GetInt(ITEM_ID_INTENT_KEY);
                m_ItemName = bundle.GetString(ITEM_NAME_INTENT_KEY);

                var uIStarter = new UIStarter(this, m_DownloadTask);
                uIStarter.Restore(
                    (sender, e) => InitUI()
                );
            }
            else
            {
                // Intent data
                m_ItemId = Intent.GetIntExtra(ITEM_ID_INTENT_KEY, 0);
                m_ItemName = Intent.GetStringExtra(ITEM_NAME_INTENT_KEY);

                InitUI();
            }
        }

        // Saves activity's state
        protected override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(CURRENT_PAGE_BUNDLE_KEY, m_CurrentPage);
            outState.PutInt(ITEM_ID_INTENT_KEY, m_ItemId);
            outState.PutString(ITEM_NAME_INTENT_KEY, m_ItemName);

            base.OnSaveInstanceState(outState);
        }

        // Restores activity's state
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            // Reads the same keys as OnCreate and runs after it, so these values overwrite the
            // ones OnCreate restored.
            base.OnRestoreInstanceState(savedInstanceState);

            m_CurrentPage = savedInstanceState.GetInt(CURRENT_PAGE_BUNDLE_KEY);
            m_ItemId = savedInstanceState.GetInt(ITEM_ID_INTENT_KEY);
            m_ItemName = savedInstanceState.GetString(ITEM_NAME_INTENT_KEY);
        }



        /*********************************/
        /* END: OVERRIDE LYFECICLE METHODS */
        /*********************************/


        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The placeholder row of an empty list opens nothing.
            if (!((WallReservationListAdapter)m_ListView.Adapter)[e.Position].VoidListItem)
                OpenOptionsDialog(e.Position);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The action bar's Up button, enabled in InitUI, simply finishes this activity.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }



    /* This is the ListView's row root holder */
    public class ReservationRowHolder : Java.Lang.Object
    {
        /// <summary>
        /// Holds a row's title and subtitle views; deriving from Java.Lang.Object lets an instance
        /// be passed to Android APIs that take Java objects.
        /// </summary>
        public TextView Title;
        public TextView Subtitle;
    }
}

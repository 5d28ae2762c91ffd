/*
 * Lists the user's own wall items with pull-to-refresh and page-by-page loading on scroll, and
 * lets each item be removed, cashed or opened through an options dialog. Every server call
 * (loading a page, removing, cashing) is chained onto m_DownloadTask with ContinueWith, so the
 * calls run one after another off the UI thread. Each call posts its result back through
 * RunOnUiThread. The adapter holds the shown list and adds a placeholder row when it is built from
 * an empty page. The dialog raises events carrying the item's id and list position once an action
 * is confirmed; the activity then calls the wall manager and, on success, drops that row. The page
 * index is kept across re-creation in the saved-state bundle.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Android.OS;
using Android.Views;

using Java.Lang;
using Android.Graphics.Drawables;
using Com.Nostra13.Universalimageloader.Core;
using Android.Widget;

using PullToRefresharp.Android.Widget;

using Core;
using AnalyticsStaticConfig = Core_2.AnalyticsStaticConfig;
using AndroidX.Fragment.App;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent",
        ScreenOrientation = ScreenOrientation.Portrait)]
	public class WallMyItemListActivity : AppCompatActivity	{
		/// <summary>
		/// Key for the page index; it is written in OnSaveInstanceState and read in OnCreate and
		/// OnRestoreInstanceState.
		/// </summary>
		private static readonly string CURRENT_PAGE_BUNDLE_KEY = "cPageMyWallBundleKey";

		/// <summary>
		/// Tail of the chain of background requests; each new request continues from it, so two
		/// requests never run at the same time.
		/// </summary>
		private Task m_DownloadTask;
		/// <summary>
		/// Set once a page comes back shorter than a full page. It stops every load, including a
		/// first-page load, until a pull-to-refresh clears it.
		/// </summary>
		private bool m_NoMoreItems = false;
		/// <summary>
		/// Zero-based index of the page last asked for.
		/// </summary>
		private int m_CurrentPage;

		private PullToRefresharp.Android.Widget.ListView m_ListView;
		/// <summary>
		/// Created on the first item click and then reused, so its event handlers are attached only
		/// once.
		/// </summary>
		private WallMyItemOptionsDialogFragment m_OptionDialog;

		public WallMyItemListActivity()
		{
			// An already-finished empty task, so the first ContinueWith has something to follow.
			m_DownloadTask = Task.Factory.StartNew( () => { } );
			m_CurrentPage = 0;
		}
		
		private void InitUI()
        {
			SetContentView(Resource.Layout.wallMyListView);

            m_ListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.wallMyList);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetTitle( Resource.String.label_wall_my_item_page );

			// Scrolling to the end of the list asks for the next page.
			m_ListView.ScrollStateChanged += (sender, e) => { OnScrollStateChange( e.ScrollState ); };
			m_ListView.ItemClick += OnListItemClick;

            m_ListView.RefreshActivated += OnRefreshActivated;
			// The first load asks for page 0 and shows the blocking progress HUD.
			LoadItemsListAsync( false );
        }

        private void FillFirstData( List<WallMyListItem> i_Items )
        {
            // A new adapter replaces any pages shown before, so a refresh starts the list over. An
            // empty list turns into the single placeholder row.
            m_ListView.Adapter = new WallMyItemListAdapter( this, i_Items );
        }

		private void FillNextData(List<WallMyListItem> i_Items)
		{
			WallMyItemListAdapter listAdapter = (WallMyItemListAdapter)m_ListView.Adapter;
			// Appends a further page to the adapter that FillFirstData set.
			listAdapter.AddItems(i_Items);
		}

        private void OnScrollStateChange(ScrollState iScrollState)
        {
			// Loads more only when scrolling has stopped with the last row in view. For example,
			// with 20 rows and LastVisiblePosition 19 the next page is requested. With only the
			// placeholder row the flag set by the empty page blocks the load.
			if ((iScrollState == ScrollState.Idle) && (m_ListView.LastVisiblePosition == ((WallMyItemListAdapter)m_ListView.Adapter).Count - 1))
			{
				LoadItemsListAsync( true );
			}
		}	

		private void StartNewItemActivity()
		{
			Android.Content.Intent intent = new Android.Content.Intent(this, typeof(WallNewItemActivity));
			StartActivity(intent);
		}

		private void OpenOptionsDialog( int i_Pos)
		{
			WallMyItemListAdapter listAdapter = (WallMyItemListAdapter) m_ListView.Adapter;
			try
			{
				WallMyListItem item = listAdapter[i_Pos];
				AndroidX.Fragment.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
				// Handlers are attached only when the dialog is created, so each confirmation
				// leads to exactly one server call.
				if ( m_OptionDialog == null)
				{
					m_OptionDialog = new WallMyItemOptionsDialogFragment();
					m_OptionDialog.OnCashItemEvent += (sender, e) => { CashItemAsync( e.Pos, e.Id ); };
					m_OptionDialog.OnRemoveItemEvent += ( sender, e) => { RemoveItemAsync( e.Pos, e.Id ); };
				}

				// Setup must come before Show so that the dialog's fields hold this row's id,
				// title, approval state and position.
				m_OptionDialog.Setup(item, i_Pos);
				m_OptionDialog.Show(transaction, "opt_dialog_fragment");
			}
			catch(IndexOutOfRangeException e)
			{
				System.Console.WriteLine("WallMyItemList Error: " + e.Message);
			}
		}

		private void GoBack()
		{
			this.Finish();
		}

        private void OnRefreshActivated(object i_Sender, EventArgs i_Event)
        {
            // Clearing the flag lets a pull reload from page 0 even after the end of the list was
            // reached.
            m_NoMoreItems = false;
            LoadItemsListAsync(false);
        }

        private void LoadItemsListAsync(bool i_NextPage)
        {
            if (!m_NoMoreItems)
            {
                // The manager is read on the UI thread and captured for the background step.
                WallManager manager = FrontController.Instance.m_WallManager;

                if (i_NextPage)
                {

					// A next-page request moves the page index forward and shows a toast. A
					// first-page request resets the index to 0 and shows the blocking HUD instead.
					++m_CurrentPage;
					ProgressHUD.ShowToast( this, GetString( Resource.String.message_wall_show_more_items ));
                }
                else
                {
					m_CurrentPage = 0;
					ProgressHUD.Show( this, false );
                }

                // The page is copied into a local so the background step asks for the page chosen
                // now, even if m_CurrentPage changes before the step runs.
                int page = m_CurrentPage;
                m_DownloadTask = m_DownloadTask.ContinueWith(t =>
                {
                    WallMyItemListParsed parser = manager.LoadMyItems(page);
                    RunOnUiThread(() =>
                    {
                        switch (parser.Status)
                        {
                            case Parsed.RequestStatus.SUCCESS:
                                // Marks the end of the list. For example, if a full page were 20
                                // items, a page of 7 items or 0 items sets the flag and stops
                                // further loads.
                                m_NoMoreItems = (parser.MyWallList.Count == 0 || parser.MyWallList.Count < Config.WALL_MAX_ITEM_PER_PAGE);
                                
								if (i_NextPage)
                                {
                                    FillNextData(parser.MyWallList);
                                }
                                else
                                {
                                    FillFirstData(parser.MyWallList);
                                }
                                break;
                            // Any status other than SUCCESS or ERROR shows the server error
                            // dialog, and ERROR opens the connection error screen. The order of
                            // the case labels does not matter.
                            default:
                                ErrorDialog.ShowServerErrorDialog(this);
                                break;
                            case Parsed.RequestStatus.ERROR:
                                ConnectionErrorActivity.Show(this);
                                break;
                        }


                        // Only the first-page load ends the pull-to-refresh indicator. A failed
                        // next page is asked for again on the next scroll.
                        if (!i_NextPage)
                        {
                            m_ListView.OnRefreshCompleted();
                        }
                        else if (parser.Status != Parsed.RequestStatus.SUCCESS && m_CurrentPage == page)
                        {
                            --m_CurrentPage;
                        }

                        ProgressHUD.Hide( this );
                    });
                });
            }
        }

		/// <summary>
		/// Queued behind any pending load. On success it removes the row at the position the dialog
		/// recorded when it was opened.
		/// </summary>
		private void RemoveItemAsync( int i_Pos, int i_Id)
		{
			ProgressHUD.Show( this, false);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				Parsed parser = FrontController.Instance.m_WallManager.RemoveWallItem( i_Id );
				RunOnUiThread(() =>
				{
					ProgressHUD.Hide( this );

					switch( parser.Status)
					{
						case Parsed.RequestStatus.SUCCESS:
							ProgressHUD.ShowSuccess( this, GetString( Resource.String.message_wall_item_removed));
							WallMyItemListAdapter listAdapter = (WallMyItemListAdapter) m_ListView.Adapter;
							listAdapter.RemoveItemByPosition( i_Pos );
							break;
						default:
							ErrorDialog.ShowServerErrorDialog( this );
							break;
						case Parsed.RequestStatus.ERROR:
							ConnectionErrorActivity.Show( this );
							break;
					}
				});
            });
		}

		/// <summary>
		/// Same pattern as RemoveItemAsync, but it calls CashWallItems. A cashed item is also taken
		/// out of the list.
		/// </summary>
		private void CashItemAsync(int i_Pos, int i_Id)
		{
			ProgressHUD.Show( this, false);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				Parsed parser = FrontController.Instance.m_WallManager.CashWallItems( i_Id );
				RunOnUiThread(() =>
				{
					ProgressHUD.Hide( this );

					switch( parser.Status)
					{
						case Parsed.RequestStatus.SUCCESS:
							ProgressHUD.ShowSuccess( this, GetString( Resource.String.wall_opt_success));
							WallMyItemListAdapter listAdapter = (WallMyItemListAdapter) m_ListView.Adapter;
							listAdapter.RemoveItemByPosition( i_Pos );
							break;
						default:
							ErrorDialog.ShowServerErrorDialog( this );
							break;
						case Parsed.RequestStatus.ERROR:
							ConnectionErrorActivity.Show( this );
							break;
					}
				});
            });
		}


		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			// On re-creation the page index is restored, and UIStarter.Restore, given the download
			// task, builds the UI in its callback. On a fresh start the UI is built directly.
			if ( bundle != null)
			{
				m_CurrentPage = bundle.GetInt( CURRENT_PAGE_BUNDLE_KEY );
				UIStarter starter = new UIStarter( this, m_DownloadTask );
				starter.Restore( (s, e) => { InitUI(); } );
			}
			else
			{
				InitUI();
			}
		}

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
			WallMyItemListAdapter listAdapter = (WallMyItemListAdapter) m_ListView.Adapter;
			// Clicks do nothing when the list holds only the placeholder row. The placeholder is
			// only ever added as the sole item at index 0, so checking item 0 is enough.
			if ( listAdapter.Items.Count != 0 && ! listAdapter.Items[ 0].VoidListItem)
			{
				OpenOptionsDialog( e.Position );
			}
        }

		public override bool OnCreateOptionsMenu(IMenu i_Menu)
		{
			return base.OnCreateOptionsMenu(i_Menu);
		}

		protected override void OnSaveInstanceState( Bundle outState)
		{
			outState.PutInt( CURRENT_PAGE_BUNDLE_KEY, m_CurrentPage);
			base.OnSaveInstanceState( outState);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch( item.ItemId)
			{
				// Home closes the activity, and the new-item action opens WallNewItemActivity.
				case Android.Resource.Id.Home:
					Finish();
					return true;
				case Resource.Id.wall_my_new_action:
					StartNewItemActivity();
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

        protected override void OnRestoreInstanceState( Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
			// Reads the same page key that OnCreate reads from the bundle.
			m_CurrentPage = savedInstanceState.GetInt( CURRENT_PAGE_BUNDLE_KEY );
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (AnalyticsStaticConfig.WALL_MY_ITEMS_ENABLED)
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.WALL_MY_ITEMS);
        }
    }

    /// <summary>
    /// Adapter over the caller's list itself, not a copy, so adding the placeholder, AddItems and
    /// RemoveItemByPosition all change that list.
    /// </summary>
    public class WallMyItemListAdapter : BaseAdapter<WallMyListItem>
    {
        Activity m_Context;

        public List<WallMyListItem> Items { get; private set; }
        public WallMyItemListAdapter( Activity i_Context, List<WallMyListItem> i_Items )
        {
            m_Context = i_Context;
            Items = i_Items;

            if (Items.Count == 0)
            {
                // An empty list gets a single row flagged VoidListItem, so the user sees a "no
                // items" message instead of a blank list.
                Items.Add( new WallMyListItem() { VoidListItem = true } );
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            WallMyListItem item = Items[position];
            View view = convertView;

            if ( Items[ position].VoidListItem)
            {
                // Placeholder rows always inflate a fresh view and ignore convertView; they set no
                // holder tag.
                view = m_Context.LayoutInflater.Inflate( Resource.Layout.wallVoidListItem, null );
                view.FindViewById<TextView>( Resource.Id.wall_void_list_text ).SetText( Resource.String.no_wall_items );
            }
            else
            {
                WallMyItemRowHolder holder = null;

				// New views get a holder that caches their child views in Tag, and recycled views
				// reuse that holder.
				if (view == null)
				{
					view = m_Context.LayoutInflater.Inflate( Resource.Layout.wallMyItemListItem, null );

					holder = new WallMyItemRowHolder();
					holder.Title = view.FindViewById<TextView>(Resource.Id.wall_my_item_list_title);
					holder.Subtitle = view.FindViewById<TextView>(Resource.Id.wall_my_item_list_subtitle);
					holder.Header = view.FindViewById<TextView>(Resource.Id.wall_my_item_list_header);
					holder.Image = view.FindViewById<ImageView>(Resource.Id.wall_my_item_list_image);
					holder.Header.Visibility = ViewStates.Visible;

					view.Tag = holder;
				}
				else
				{
					holder = (WallMyItemRowHolder)view.Tag;
				}

				// A recycled view from the placeholder layout carries no holder, so the cast above
				// yields null.
				if ( holder != null)
				{
					holder.Title.Text = item.Title;

					// The expiry time is formatted into either the "expired" or the "expiring"
					// message.
					if (item.isExpired)
					{
						holder.Subtitle.Text = string.Format(m_Context.GetString(Resource.String.message_wall_expired_time), item.ExpireTime);
					}
					else
					{
						holder.Subtitle.Text = string.Format(m_Context.GetString(Resource.String.message_wall_expiring_time), item.ExpireTime);
					}

					// Both branches set the text, text colour and background, because a recycled
					// view still shows whatever its previous row set.
					if (item.Approved)
					{
						holder.Header.SetTextColor(m_Context.Resources.GetColor(Resource.Color.colorBlack));
						holder.Header.Text = string.Format( m_Context.GetString( Resource.String.message_wall_view_reservations ), item.Reservations);
						holder.Header.SetBackgroundDrawable(null);
					}
					else
					{
						holder.Header.SetText(Resource.String.message_wall_item_accept_wait);
						holder.Header.SetBackgroundDrawable(m_Context.Resources.GetDrawable(Resource.Drawable.wall_wait_background));
						holder.Header.SetTextColor(m_Context.Resources.GetColor(Resource.Color.colorWhite));
					}

					ImageLoader.Instance.DisplayImage( item.ImgURL, holder.Image);
				}
            }

            return view;
        }

		public void AddItems(List<WallMyListItem> i_Items)
		{
			Items.AddRange(i_Items);
			NotifyDataSetChanged();
		}

		public void RemoveItemByPosition( int i_Pos)
		{
			// The placeholder is added only in the constructor, so removing the last row leaves
			// the list empty.
			Items.RemoveAt( i_Pos );
			NotifyDataSetChanged();
		}

        public override long GetItemId(int i_Position)
        {
            // A row's id is its position.
            return i_Position;
        }

        public override WallMyListItem this[int i_Position]
        {
            get { return Items[i_Position]; }
        }

        public override int Count
        {
            get { return Items.Count; }
        }		
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag.
    /// </summary>
    public class WallMyItemRowHolder : Java.Lang.Object
    {
        public TextView Title;
        public TextView Subtitle;
        public TextView Header;
        public ImageView Image;
    }

    /// <summary>
    /// Options for one of the user's items. Remove and cash each ask for confirmation and then
    /// raise an event. Reservations and open start other activities with the item id. The fields
    /// are saved to the bundle so a re-created dialog shows the same item.
    /// </summary>
    public class WallMyItemOptionsDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        private static readonly string ID_BUNDLE_KEY = "idOptBKey";
        private static readonly string TITLE_BUNDLE_KEY = "titleOptBKey";
        private static readonly string APPROVED_BUNDLE_KEY = "apprOptBKey";
        private static readonly string POS_BUNDLE_KEY = "posOptBKey";

        private int m_Id;
        private string m_Title;
        private bool m_Approved;
        private int m_Pos;

        public event EventHandler<MyItemEventArgs> OnRemoveItemEvent;
        public event EventHandler<MyItemEventArgs> OnCashItemEvent;

        public WallMyItemOptionsDialogFragment() : base()
        {
        }

        /// <summary>
        /// Must be called before the dialog is shown. After re-creation the fields come from the
        /// bundle instead.
        /// </summary>
        public void Setup( WallMyListItem i_Item, int i_Pos)
        {
            m_Id = i_Item.Id;
            m_Title = i_Item.Title;
            m_Approved = i_Item.Approved;
            m_Pos = i_Pos;
        }

        private void ShowRemoveItemAlert()
        {
            string title = GetString(Resource.String.label_wall_item_remove);
            string body = GetString(Resource.String.message_wall_item_remove);

            // On confirm, the id and position are sent to subscribers, if there are any, and the
            // options dialog closes.
            ConfirmDialog.ShowConfirmCancelAlertDialog(Activity, title, body,  (s, e) => 
            {
                MyItemEventArgs args = new MyItemEventArgs();
                args.Id = m_Id;
                args.Pos = m_Pos;

                OnRemoveItemEvent?.Invoke( this, args);
                Dismiss();
            } );
        }

        private void ShowCashItemAlert()
        {
            string title = GetString(Resource.String.label_wall_item_cash);
            string body = GetString(Resource.String.message_wall_item_cash);

            // Same as the remove flow, but it raises OnCashItemEvent.
            ConfirmDialog.ShowConfirmCancelAlertDialog(Activity, title, body, ( s, e) =>
            {
                MyItemEventArgs args = new MyItemEventArgs();
                args.Id = m_Id;
                args.Pos = m_Pos;

                OnCashItemEvent?.Invoke( this, args );
                Dismiss();
            });
        }

        private void StartReservationsListActivity()
        {
            Android.Content.Intent intent = new Android.Content.Intent( Activity, typeof( WallReservetionListActivity));
            // The extras are passed under literal key strings.
            intent.PutExtra("cIdResIntentKey", m_Id);
            intent.PutExtra("cNameResIntentKey", m_Title);
            StartActivity(intent);
        }

        private void StartWallItemActivity()
        {
            Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(WallItemActivity));
            intent.PutExtra(WallItemActivity.ITEM_ID_INTENT_KEY, m_Id);
            StartActivity(intent);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate( savedInstanceState );
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view;
        
            base.OnCreate(savedInstanceState);
            view = inflater.Inflate(Resource.Layout.wallItemOptionsDialog, container, false);

       
            Button buttonRemove = view.FindViewById<Button>(Resource.Id.wall_item_opt_remove);
            Button buttonCash = view.FindViewById<Button>(Resource.Id.wall_item_opt_cash);
            Button buttonRes = view.FindViewById<Button>(Resource.Id.wall_item_opt_reservations);
            Button buttonStart = view.FindViewById<Button>(Resource.Id.wall_item_opt_start);

            // Re-creation skips Setup, so the fields are restored here from what
            // OnSaveInstanceState stored.
            if (savedInstanceState != null)
            {
                m_Id = savedInstanceState.GetInt(ID_BUNDLE_KEY);
                m_Title = (string)savedInstanceState.GetString(TITLE_BUNDLE_KEY);
                m_Approved = savedInstanceState.GetBoolean(APPROVED_BUNDLE_KEY);
                m_Pos = savedInstanceState.GetInt(POS_BUNDLE_KEY);
            }

            // Removes the dialog's title bar; the item title is shown in the layout instead.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            view.FindViewById<TextView>(Resource.Id.wall_item_opt_title).Text = m_Title;
            buttonRemove.SetText(Resource.String.label_wall_item_remove);
            buttonCash.SetText(Resource.String.label_wall_item_cash);
            buttonRes.SetText(Resource.String.label_wall_item_list_res);
            buttonStart.SetText(Resource.String.label_wall_item_start);

            buttonRemove.Click += (sender, e) => 
            {
                ShowRemoveItemAlert();
            };

            buttonCash.Click += (sender, e) =>
            {
                ShowCashItemAlert();
            };

            buttonRes.Click += (sender, e) =>
            {
                StartReservationsListActivity();
            };

            buttonStart.Click += (sender, e) =>
            {
                StartWallItemActivity();
            };

            // Unapproved items hide the reservations button, just as the adapter shows a
            // reservation count only for approved items.
            if (!m_Approved)
            {
                buttonRes.Visibility = ViewStates.Gone;
            }

            view.FindViewById<Button>(Resource.Id.wall_item_opt_close).Click += (sender, args) =>
            {
                Dismiss();
            };

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(ID_BUNDLE_KEY, m_Id);
            outState.PutString(TITLE_BUNDLE_KEY, m_Title);
            outState.PutBoolean(APPROVED_BUNDLE_KEY, m_Approved);
            outState.PutInt(POS_BUNDLE_KEY, m_Pos);
            base.OnSaveInstanceState(outState);
        }
    }

    /// <summary>
    /// Pos is the adapter position that the activity removes after a successful remove or cash.
    /// </summary>
    public class MyItemEventArgs : EventArgs
    {
        public int Id { get; set; }
        public int Pos { get; set; }
    }
}

/*
 * Shows the details of one wall item. The item is fetched by id through the wall manager in a
 * continuation of the download chain, and its fields are written into the views on the UI thread.
 * The id comes from the launching intent, or from the saved bundle when the activity is recreated.
 * The content stays hidden until a successful load fills it. Opening the booking screen sets a
 * flag so the item is loaded again when the activity restarts; opening the call or full-screen
 * image screens clears that flag.
 */
using AndroidX.AppCompat.App;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using Android.Widget;
using Core;
using Android.Views;
using System.Threading.Tasks;
using System;
using Android.Graphics;
using Android.Net;
using Com.Nostra13.Universalimageloader.Core;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class WallItemActivity : AppCompatActivity
    {
        /// <summary>
        /// Key for the item id, used both as the intent extra and as the saved-state key.
        /// </summary>
        public static readonly string ITEM_ID_INTENT_KEY = "wallItemIdKey";

        /// <summary>
        /// Download chain: each load continues from the previous task, and the constructor seeds it
        /// with an empty completed one.
        /// </summary>
        private Task m_DownloadTask;

        private int m_ItemId;
        /// <summary>
        /// Filled by FillData after a successful load. The booking, call and image actions read
        /// their values from it.
        /// </summary>
        private WallItem m_Item;

        private ImageView m_CoverImageView;
        private TextView m_TitleTextView;
        private TextView m_AddressTextView;
        private TextView m_AdvertiserTextView;
        private TextView m_DateTextView;
        private TextView m_DescriptionTextView;
        private LinearLayout m_WrapperLinearLayout;
        private Button m_BookingButton;
        private Button m_BookedButton;

        /// <summary>
        /// Set when the booking screen is opened. OnRestart then reloads once and clears it.
        /// </summary>
        private bool m_reloadOnRestart;

        #region Constructor

        public WallItemActivity()
        {
            m_DownloadTask = Task.Factory.StartNew(() => { });
            m_reloadOnRestart = false;
        }

        #endregion

        #region UI Initialization

        /// <summary>
        /// Sets up the action bar and views, wires the booking and cover clicks, sizes the cover,
        /// hides the content, and starts the item load.
        /// </summary>
        private void InitUI()
        {
           SupportActionBar.SetDisplayHomeAsUpEnabled(true);
           SupportActionBar.SetTitle(Resource.String.title_activity_wall);
           SetContentView(Resource.Layout.wall_item);

           m_WrapperLinearLayout = FindViewById<LinearLayout>(Resource.Id.wall_item_wrapper);

           m_CoverImageView = FindViewById<ImageView>(Resource.Id.cover);
           m_TitleTextView = FindViewById<TextView>(Resource.Id.title);
           m_AdvertiserTextView = FindViewById<TextView>(Resource.Id.advertiser);
           m_AddressTextView = FindViewById<TextView>(Resource.Id.address);
           m_DateTextView = FindViewById<TextView>(Resource.Id.date);
           m_DescriptionTextView = FindViewById<TextView>(Resource.Id.description);

           m_BookingButton = FindViewById<Button>(Resource.Id.wall_item_booking);
           m_BookedButton = FindViewById<Button>(Resource.Id.wall_item_booked);

           m_BookingButton.Click += (b,e) => StartWallItemBookActivity();
           m_CoverImageView.Click += (b,e) => StartFullScreenImage();
          
           // Memory optimization
           Display display = WindowManager.DefaultDisplay;
           int height;
           // Older devices read Display.Height directly, and newer ones use GetSize.
           if (DeviceInfo.IsLowerThenIceCreamSandwich())
           {
               height = display.Height;
           }
           else
           {            
               Point size = new Point();
               display.GetSize(size);
               height = size.Y;
           }
           // The cover gets a quarter of the screen height. For example, a 1920 px tall display
           // gives a 480 px image.
           m_CoverImageView.LayoutParameters.Height = (height / 4);

           // Stays invisible until FillData succeeds, so a failed load shows no empty fields.
           m_WrapperLinearLayout.Visibility = ViewStates.Invisible;

           LoadItemAsync();
       }

        /// <summary>
        /// Stores the item and copies its fields into the views. The advertiser goes through the
        /// wall_item_view_advertiser format string.
        /// </summary>
        private void FillData(WallItem i_Item)
        {
            m_Item = i_Item;

            this.SupportActionBar.Subtitle = m_Item.Title;

            ImageLoader.Instance.DisplayImage(m_Item.ImageURL(), m_CoverImageView);
            m_TitleTextView.Text = m_Item.Title;
            m_AdvertiserTextView.Text = string.Format(GetString(Resource.String.wall_item_view_advertiser), m_Item.Advertiser);
            m_AddressTextView.Text = m_Item.Town;
            m_DateTextView.Text = m_Item.InsertTime.WDay;
            m_DescriptionTextView.Text = m_Item.Description;
            m_WrapperLinearLayout.Visibility = ViewStates.Visible;

            // A booked item shows only the booked button. An unbooked item shows the booking
            // button unless IsMine is true, in which case neither button is visible.
            if (m_Item.Booked)
            {
                m_BookedButton.Visibility = ViewStates.Visible;
                m_BookingButton.Visibility = ViewStates.Gone;
            }
            else
            {
                m_BookedButton.Visibility = ViewStates.Gone;
                m_BookingButton.Visibility = m_Item.IsMine ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        #endregion

        #region UI Events

        /// <summary>
        /// The flag is set before leaving so the booked state is refreshed when this activity
        /// restarts.
        /// </summary>
        private void StartWallItemBookActivity()
        {
            m_reloadOnRestart = true;
            Intent intent = new Intent(this, typeof(WallItemBookActivity));
            intent.PutExtra(WallItemBookActivity.ITEM_ID_INTENT_KEY, m_Item.Id);
            intent.PutExtra(WallItemBookActivity.ADV_NAME_INTENT_KEY, m_Item.Advertiser);
            intent.PutExtra(WallItemBookActivity.ITEM_TITLE_INTENT_KEY, m_Item.Title);
            StartActivity(intent);
        }

        /// <summary>
        /// With no phone number it shows a toast and stays here. Otherwise it hands a tel: URI to
        /// an ActionView intent.
        /// </summary>
        private void StartCallActivity()
        {
            m_reloadOnRestart = false;
            if (string.IsNullOrEmpty(m_Item.Phone))
            {
                ProgressHUD.ShowToast(this, GetString(Resource.String.wall_call_unavalable));
                return;
            }

            var uri = Android.Net.Uri.Parse("tel:" + m_Item.Phone);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void StartFullScreenImage()
        {
            m_reloadOnRestart = false;
            // Opens the item's image at full screen, without a reload on return.
            GalleryFullImageActivity.ShowImage(this, m_Item.ImageURL());
        }
      
        #endregion

        /// <summary>
        /// Queues the item request on the chain behind the progress HUD. The result opens the
        /// connection error screen, fills the views, or shows a server error dialog, and the HUD is
        /// hidden in every case.
        /// </summary>
        private void LoadItemAsync()
        {
			ProgressHUD.Show (this, true);

            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
            {
                // m_ItemId is read when the continuation runs, not when it is queued.
                WallItemParsed parser = FrontController.Instance.m_WallManager.LoadItem(m_ItemId);
                RunOnUiThread(() =>
                {
                    switch (parser.Status)
                    {
                        case Parsed.RequestStatus.CONNECTION_ERROR:
                            {
                                ConnectionErrorActivity.Show(this);
                                break;
                            }
                        case Parsed.RequestStatus.SUCCESS:
                            {
                                FillData(parser.WallItem);
                                break;
                            }
                        default:
                            {
                                ErrorDialog.ShowServerErrorDialog(this);
                                break;
                            }
                    }
                    ProgressHUD.Hide(this);
                });       
            });
        }

        #region Android Activity Overrides

        /// <summary>
        /// After recreation, the id is read from the bundle inside the Restore callback, just
        /// before InitUI. A fresh start reads it from the intent, with 0 when the extra is missing.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (bundle != null)
            {
                UIStarter starter = new UIStarter(this, m_DownloadTask);
                starter.Restore((s, e) =>
                {
                    m_ItemId = bundle.GetInt(ITEM_ID_INTENT_KEY);
                    InitUI();
                });
                return;
            }

            m_ItemId = Intent.GetIntExtra(ITEM_ID_INTENT_KEY, 0);
            InitUI();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Saves the id under the same key that OnCreate reads back.
            outState.PutInt(ITEM_ID_INTENT_KEY, m_ItemId);
            base.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            m_ItemId = savedInstanceState.GetInt(ITEM_ID_INTENT_KEY);
        }

        public override bool OnCreateOptionsMenu(IMenu i_Menu)
        {
            return base.OnCreateOptionsMenu(i_Menu);
        }

        protected override void OnPause()
        {
			// Hides the progress indicator so it is not left showing while the activity is paused.
			ProgressHUD.Hide (this);
            base.OnPause();
        }

        /// <summary>
        /// Reloads only after a return from the booking screen, so a booked item's buttons update.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            if (m_reloadOnRestart)
            {
                m_reloadOnRestart = false;
                LoadItemAsync();
            }
        }
      
        protected override void OnResume()
        {
            base.OnResume();
            System.Console.WriteLine("Dario Ferri");
        }

        /// <summary>
        /// The call item starts the call flow, and Home closes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_wall_item_call:
                    StartCallActivity();
                    return true;
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        #endregion
    }
}

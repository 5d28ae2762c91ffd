/*
 * Runs the home screen. It loads the town's garbage information through Core_2.FrontController,
 * fills the labels and the today's picks list, and fills two grids of up to 18 tool buttons and 18
 * service buttons whose taps open other activities or Xamarin.Forms pages. Background requests run
 * on two ContinueWith chains: m_tTask for startup and m_tTaskResume for the refresh on resume.
 * View changes go back through RunOnUiThread. A successful home load fills the screen and then
 * starts the older Core.FrontController and its garbage-type load, and only after that load
 * succeeds is a pending notification opened. The pending notification sits in static fields, and
 * the last home response is kept in a field that later handlers read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using RestSharp;

using AndroidHUD;
using Android.Provider;
using Android.Graphics;
using Com.OneSignal;
using Com.OneSignal.Abstractions;

using Plugin.CurrentActivity;
using Xamarin.Forms;
using Norratia.Forms;
using System.Threading.Tasks;
using AndroidX.Core.App;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Listener;
namespace QuaroTix
{
    /// <summary>
    /// Portrait-only activity. Because NoHistory is false it stays on the back stack, so screens
    /// opened from it return here when they close.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = false)]
    public class HomeMainActivity : QuanefenGenericActivity , IImageLoadingListener
    {
        /// <summary>
        /// Static flag read by OnResume. When it is set, the next resume clears it and starts a
        /// fresh HomeMainActivity instead of doing the timed refresh. Because it is static, any
        /// code can set it without holding a reference to this instance.
        /// </summary>
        public static bool ForceReload = false;
        /// <summary>
        /// Chooses which grid ActiveAndShowButton fills. Only BLT_TOOLS and BLT_SERVICES are
        /// matched there, so passing BLT_INFO or BLT_OTHER leaves every view unchanged.
        /// </summary>
        public enum BUTTONCATORYTYPE
        {
            BLT_TOOLS = 0,
            BLT_SERVICES = 1,
            BLT_INFO = 2,
            BLT_OTHER = 3
        };

        TextView m_txtCityName; 
        TextView m_txtGarbageType;
        TextView m_txtDate;
        /// <summary>
        /// Unread-count badge. OnCreate does not look it up; ActiveAndShowButton assigns it when a
        /// notifications button is placed, so it stays null while the town's buttons include none.
        /// Refreshes check for null before using it.
        /// </summary>
        TextView m_txtNotCount;
        TextView m_txtCityOf;
        TextView m_txtPicksTitle;
        TextView m_txtBtnShowAllPicks;
        /// <summary>
        /// Key of the boolean extra that SendHelpNotification puts on its tap intent.
        /// GetAndFillInformations checks the same key after a successful load to open the help
        /// page.
        /// </summary>
        String m_NotHelpKey = "NotificationHelpKey";

        ImageView m_imgBackground;
        ImageView m_imgCityLogo;
        ImageView m_imgBtnSetting;

        /// <summary>
        /// Section that holds the picks. It starts Gone and is shown only when the list of today's
        /// picks has at least one entry.
        /// </summary>
        LinearLayout m_llPickOfTheDayList;
        /// <summary>
        /// Container that the pick rows are inflated into. It is emptied before each fill, so a
        /// refresh replaces the rows instead of adding to them.
        /// </summary>
        LinearLayout m_llGarbageTypeList;
        LinearLayout m_llHomeMain;

        /// <summary>
        /// Startup chain. Each step is appended with ContinueWith, so the queued requests run one
        /// after another, off the UI thread, in the order they were added. OnCreate seeds it with
        /// an empty task.
        /// </summary>
        System.Threading.Tasks.Task m_tTask;

        /// <summary>
        /// Pending notification to open once the garbage types have loaded. The fields are static
        /// so they can be set before this activity exists. PerformNotificationOpenOnStartUp clears
        /// the flag when it acts, so each request is handled once.
        /// </summary>
        static bool m_bOpenNotificationOnCreate = false;
        static int m_iNotifiationID;
        static int m_iNotificationType;
        static int m_iNotificationContentID;

        /// <summary>
        /// Records a notification to open after the next successful load.
        /// PerformNotificationOpenOnStartUp reads the three values together. A second call before
        /// then overwrites the first, so only the latest request is kept.
        /// </summary>
        public static void SetOpenNotificationOnCreate(int iNotificationID, int iNotificationType, int iNotificationContentID)
        {
            m_bOpenNotificationOnCreate = true;
            m_iNotifiationID = iNotificationID;
            m_iNotificationType = iNotificationType;
            m_iNotificationContentID = iNotificationContentID;
        }

        /// <summary>
        /// Chain for the resume refresh. It is kept apart from m_tTask, so the timed refresh and
        /// the startup steps are ordered only within their own chains.
        /// </summary>
        System.Threading.Tasks.Task m_tTaskResume;
        /// <summary>
        /// Time of the last refresh, or of OnCreate. OnResume refetches only when more than one
        /// minute has passed since this value.
        /// </summary>
        DateTime m_tsLastCheckTime;

        /// <summary>
        /// Set when the garbage-type load reports a generic town.
        /// </summary>
        bool m_bGenericTown = false;

        /// <summary>
        /// Created only after a successful garbage-type load. OnDestroy calls it inside a try block
        /// because it may still be null.
        /// </summary>
        EcoAdviceHelper m_EcoAdviceHelper;
        /// <summary>
        /// Last home response from GetAndFillInformations. The notifications badge, the compost and
        /// help handlers and the help notification path read it later, so all of them rely on a
        /// load having completed.
        /// </summary>
        Core_2.HomeMainGarbageInformationResponseResult m_HomeMainGarbageInformationResponseResult;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base call comes first because the lookups that follow use ContentResolver, the
            // layout and the support action bar of an initialised activity.
            base.OnCreate(savedInstanceState);

            // The Android ID is used as the device hardware id. It is read before the saved-state
            // restore and the image loader setup, and then copied into Core_2.FrontController
            // below.
            DeviceInfo.DeviceHWID = Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId);

            // A non-null bundle means Android removed the activity but kept its state, so the
            // app-wide state is rebuilt from it before anything else reads it.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }



            // The image loader must be initialised before GetAndFillInformations asks
            // ImageLoader.Instance to load the logo, the cover and the pick images.
            ImageLoaderHelper.InitImageLoader(this);

            Core_2.FrontController.Instance.DeviceHardwareID = DeviceInfo.DeviceHWID;
            
            // Phones and tablets use separate layouts. Both must define every view id looked up
            // below and in FillHomeButtons, or FindViewById returns null.
            if (!Quanefen_ScreenUtility.IsTablet(this))
                SetContentView(Resource.Layout.activity_home_main);
            else
                SetContentView(Resource.Layout.activity_home_main_tablet);

            SupportActionBar.Hide();

            // Both chains get an already-finished empty task, so every later ContinueWith has a
            // predecessor and the first real step starts as soon as it is queued.
            m_tTask = Task.Factory.StartNew(() => { });
            m_tTaskResume = Task.Factory.StartNew(() => { });

            m_txtCityName   = FindViewById<TextView>(Resource.Id.txtCityName);
            m_txtGarbageType= FindViewById<TextView>(Resource.Id.txtGarbageType);
            m_txtDate       = FindViewById<TextView>(Resource.Id.txtDate);
            m_txtCityOf     = FindViewById<TextView>(Resource.Id.txtCityOf);

            m_txtPicksTitle = FindViewById<TextView>(Resource.Id.txtPicksTitle);
            m_txtBtnShowAllPicks = FindViewById<TextView>(Resource.Id.btnShowAllPicks);

            m_llHomeMain = FindViewById<LinearLayout>(Resource.Id.llHomeMain);
            m_llGarbageTypeList = FindViewById<LinearLayout>(Resource.Id.llGarbageTypeList);
            m_llPickOfTheDayList = FindViewById<LinearLayout>(Resource.Id.llPickOfTheDayList);

            m_imgBackground = FindViewById<ImageView>(Resource.Id.imgBackground);
            m_imgCityLogo = FindViewById<ImageView>(Resource.Id.imgCityLogo);
            m_imgBtnSetting = FindViewById<ImageView>(Resource.Id.imgHomeSetting);

            // Content stays hidden until a successful load makes it visible. The town labels and
            // the picks section start Gone rather than Invisible, so they take no space until
            // shown.
            m_llHomeMain.Visibility = ViewStates.Invisible;
            m_txtCityOf.Visibility = ViewStates.Gone;
            m_txtCityName.Visibility = ViewStates.Gone;
            m_txtGarbageType.Visibility = ViewStates.Gone;
            m_llPickOfTheDayList.Visibility = ViewStates.Gone;

            m_imgBtnSetting.Click += (b, e) =>
                {
                    OpenSettingActivity();
                };

            // Opens the Forms garbage types list without an id filter. A tapped pick row opens the
            // same page but passes one id.
            m_txtBtnShowAllPicks.Click += (b, e) =>
                {
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                };
            // Starting the one-minute clock here means a resume shortly after creation does not
            // refetch what OnCreate is already loading.
            m_tsLastCheckTime = DateTime.Now;

            // OneSignal passes (playerID, pushToken); the lambda swaps them to match the method's
            // (token, player) parameter order.
            OneSignal.Current.IdsAvailable((playerID, pushToken) => PerformSendPushTokenAndPlayerId(pushToken, playerID));

            // Marks the app as already run. Apply writes the preference in the background and
            // returns at once.
            ISharedPreferencesEditor editor = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this).Edit();
            editor.PutBoolean("firsttime", false);
            editor.Apply();


            // Listens for the open-wall message that CallServiceSelectionViewModel sends with a
            // bool payload. Subscribing with this activity as the subscriber ties the subscription
            // to this instance.
            Xamarin.Forms.MessagingCenter.Subscribe<Norratia.Forms.CallServiceSelectionViewModel, bool>(this, CoreForms.ParamsInfo.MSG_OPEN_WALL, OpenWallActionHandle);

            // Both branches end in GetAndFillInformations. The restore branch first lets UIStarter
            // rebuild its state on the m_tTask chain.
            if (savedInstanceState != null)
            {
                /*
                 * Android OS removed Activity from memory (but state saved).
                 */
                UIStarter uiStarter = new UIStarter(this, m_tTask);

                // The callback shows the HUD and then posts a step to the UI thread that hides it
                // and starts the normal load, so the load always runs on the UI thread.
                uiStarter.Restore((s, e) =>
                {
                    ProgressHUD.Show(this, true);
                    RunOnUiThread(() =>
                        {
                            ProgressHUD.Hide(this);
                            GetAndFillInformations();
                        });
                });
            }
            else
            {
                GetAndFillInformations();
            }
        }


        /// <summary>
        /// Runs on its own task rather than on m_tTask, so it can overlap the startup requests. The
        /// token and player id are sent with CR_ASYNC_SETPUSHCODE. Only on success is the same
        /// token also stored in the user config with CR_ASYNC_FILLUSERCONFIG, whose result is not
        /// checked.
        /// </summary>
        private void PerformSendPushTokenAndPlayerId(string iPushToken, string iPlayerId)
        {
            Task.Factory.StartNew(() =>
                {
                    Core_2.InformationData data = new Core_2.InformationData();

                    data.AddParam(Core_2.ParamsInfo.PK_PUSH_TOKEN, iPushToken);
                    data.AddParam(Core_2.ParamsInfo.PK_PUSH_PLAYER_ID, iPlayerId);

                    // Execute is called synchronously inside the task, so this background thread
                    // waits for the reply before the status is logged.
                    Core_2.ResponseResult result = Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_SETPUSHCODE, data);

                    Console.WriteLine("* -------------------");
                    if (result.Status == Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                    {
                        Console.WriteLine("SEND_PUSH_TOKEN: Success");
                        Console.WriteLine("OneSignal PlayerId:" + iPlayerId);
                        Console.WriteLine("OneSignal PushToken:" + iPushToken);

                        Core_2.InformationData updateUserConfigData = new Core_2.InformationData();
                        updateUserConfigData.AddParam(Core_2.ParamsInfo.PK_PUSH_CODE, iPushToken);
                        Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, updateUserConfigData);
                    }
                    else
                    {
                        Console.WriteLine(" SEND_PUSH_TOKEN: Error");
                    }
                    Console.WriteLine("* -------------------");
                });
        }


        /// <summary>
        /// Both message arguments are ignored. Any exception thrown while starting WallActivity is
        /// swallowed, so the sending view model is never affected.
        /// </summary>
        private void OpenWallActionHandle(CallServiceSelectionViewModel arg1, bool arg2)
        {
            try
            {
                Intent wallIntent = new Intent(this, typeof(WallActivity));
                StartActivity(wallIntent);
            }
            catch (Exception)
            {

            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A forced reload starts a new home instance and skips the timed refresh. The flag is
            // cleared first, so the new instance's own resume does not reload again.
            if (ForceReload)
            {
                ForceReload = false;
                Intent intent = new Intent(this, typeof(HomeMainActivity));
                StartActivity(intent);
            }
            else
            {
                DateTime tsNow = DateTime.Now;

                // Example: 45 seconds after the last check gives 0.75 minutes, so nothing is
                // fetched. After 90 seconds it gives 1.5, so the check time is reset and the picks
                // and date refresh without a HUD.
                if ((tsNow-m_tsLastCheckTime).TotalMinutes>1)
                {
                    m_tsLastCheckTime = tsNow;
                    UpdatePicksAndDateWithoutHUD();
                }
            }

            
            // Page tracking runs on every resume, including the first one after OnCreate, while
            // the static switch is on.
            if (Core_2.AnalyticsStaticConfig.HOME_PAGE_ENABLED)
                GoogleAnalyticsService.Instance.Track_App_Page(this, Core_2.AnalyticsStaticConfig.HOME_PAGE);
        }

        /// <summary>
        /// Posts a local notification. Tapping it opens HomeMainActivity with the m_NotHelpKey
        /// extra set, and after loading, GetAndFillInformations turns that extra into a help
        /// request.
        /// </summary>
        private void SendHelpNotification()
        {
            Bundle bundle = new Bundle();
            bundle.PutBoolean(m_NotHelpKey, true);

            Intent hintent= new Intent(this, typeof(HomeMainActivity));
            hintent.PutExtras(bundle);

            AndroidX.Core.App.TaskStackBuilder taskStackBuilder = AndroidX.Core.App.TaskStackBuilder.Create(this);
            // The parent stack of HomeMainActivity is added before the intent, so back navigation
            // from the opened instance follows that stack.
            taskStackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(HomeMainActivity)));
            taskStackBuilder.AddNextIntent(hintent);
            // UpdateCurrent makes an existing matching pending intent take this intent's extras
            // instead of keeping older ones.
            PendingIntent pendingIntent = taskStackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);

            // AutoCancel removes the notification from the tray once it is tapped.
            NotificationCompat.Builder builder = new NotificationCompat.Builder(this)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(Resources.GetString(Resource.String.activity_loginfacebook_HELP_NOTIFICATION_TITLE))
                .SetSmallIcon(Resource.Drawable.notification_icon)
                .SetSound(Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification))
                .SetContentText(Resources.GetString(Resource.String.activity_loginfacebook_HELP_NOTIFICATION_CONTENT));

            var nManager = (NotificationManager)GetSystemService(NotificationService);
            // The id is fixed, so posting again replaces the earlier help notification instead of
            // adding a second one.
            nManager.Notify(100, builder.Build());
        }

        /// <summary>
        /// Refreshes the date, the picks title, the badge and the picks list without a HUD. The
        /// date is set at once from FrontController state; the request is queued on m_tTaskResume,
        /// so it runs on a worker thread after any earlier refresh.
        /// </summary>
        private void UpdatePicksAndDateWithoutHUD()
        {
            // Generic towns show no zone name.
            m_txtDate.Text = Core_2.FrontController.Instance.GenericTown ? string.Empty : Core_2.FrontController.Instance.ZoneName ;
            m_tTaskResume = m_tTaskResume.ContinueWith((Task t) =>
                {
                    Core_2.InformationData data = new Core_2.InformationData();
                    // The request carries the installed version code, here as an int; an outdated
                    // build leads to the RS_APPMUSTBEUPDATE case below.
                    data.AddParam(Core_2.ParamsInfo.PK_ANDROID_BUILD_VERSION, PackageManager.GetPackageInfo(PackageName, 0).VersionCode);

                    Core_2.HomeMainGarbageInformationResponseResult result = (Core_2.HomeMainGarbageInformationResponseResult)Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_GETHOMEGARBAGEINFO, data);

                    // NOTFOUND leads to reconfiguration and APPMUSTBEUPDATE to the update screen.
                    // Any other status besides success shows a dialog whose confirm button
                    // finishes this activity.
                    switch (result.Status)
                    {
                        case Core_2.ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            PerformAppMustBeReconfigured();
                            break;
                        case Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            break;
                        case Core_2.ResponseResult.RESPONDSTATUS.RS_APPMUSTBEUPDATE:
                            PerformAppMustBeUpdate();
                            break;
                        default:
                            Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, string.Empty, Resources.GetString(Resource.String.MISC_SERVERCONNECTIONERROR), (s, e) =>
                                {
                                    this.Finish();
                                });
                            break;
                    }

                    // Only a successful reply carries data to fill the labels and picks with.
                    if (result.Status != Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                        return;

                    // The labels are changed on the UI thread because this continuation runs on a
                    // worker thread.
                    RunOnUiThread(() =>
                        {
                            m_txtPicksTitle.Text = result.data.TodayGarbageTitle;

                            // The badge exists only once a notifications button has been placed,
                            // so it may still be null here. A count of zero hides it, as when the
                            // button is placed.
                            if (m_txtNotCount != null)
                            {
                                m_txtNotCount.Text = result.data.NotificationsCount.ToString();
                                m_txtNotCount.Visibility = result.data.NotificationsCount == 0 ? ViewStates.Invisible : ViewStates.Visible;
                            }
                        });

                    // PerformFillTodayPicks posts its own UI work, so it is safe to call from this
                    // worker thread.
                    PerformFillTodayPicks(result.data.GarbageTypePreviewList);
                });
        }

        /// <summary>
        /// Appends a step to the startup chain, so it runs after every step queued before it.
        /// </summary>
        private void PerformSendDeviceRegistration()
        {
            m_tTask = m_tTask.ContinueWith((Task t) =>
            {
                Core_2.InformationData data = new Core_2.InformationData();
                data.AddParam(Core_2.ParamsInfo.PK_DEVICETYPE, Core_2.ParamsInfo.PK_DEVICE_TYPE_ANDROID);
            });
        }

        /// <summary>
        /// Sends the user to the launcher instead of calling the base method, so this activity is
        /// not finished and is shown unchanged when the app is reopened.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent MyIntent = new Intent(Intent.ActionMain);
            MyIntent.AddCategory(Intent.CategoryHome);
            StartActivity(MyIntent);
        }

        /// <summary>
        /// Crops a bitmap into a 256x256 circle and returns a new ARGB_8888 bitmap; pixels outside
        /// the circle stay transparent.
        /// </summary>
        public Bitmap getRoundedShape(Bitmap scaleBitmapImage)
        {
            int targetWidth = 256;
            int targetHeight = 256;
            Bitmap targetBitmap = Bitmap.CreateBitmap(targetWidth,
                targetHeight, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(targetBitmap);
            Android.Graphics.Path path = new Android.Graphics.Path();
            // Centre is (255/2, 255/2) = (127.5, 127.5) and the radius is min(256, 256)/2 = 128,
            // so the circle touches all four edges of the square.
            path.AddCircle(((float)targetWidth - 1) / 2,
                ((float)targetHeight - 1) / 2,
                (Math.Min(((float)targetWidth),
                    ((float)targetHeight)) / 2),
                Android.Graphics.Path.Direction.Ccw);

            canvas.ClipPath(path);
            Bitmap sourceBitmap = scaleBitmapImage;
            // The whole source rectangle is scaled into the full 256x256 target, so the aspect
            // ratio is not kept; for example, a 512x300 logo is squeezed to a square before the
            // circular clip applies.
            canvas.DrawBitmap(sourceBitmap,
                new Android.Graphics.Rect(0, 0, sourceBitmap.Width,
                    sourceBitmap.Height),
                new Android.Graphics.Rect(0, 0, targetWidth,
                    targetHeight), null);
            return targetBitmap;
        }

        /// <summary>
        /// Downloads and decodes an image synchronously, so it blocks the calling thread. A url
        /// equal to the text "null" skips the download and returns null, and so does an empty
        /// response. Bytes that BitmapFactory cannot decode also give null.
        /// </summary>
        public Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;
            if (url != "null")
            {
                // WebClient is disposed by the using block as soon as the download returns.
                using (var webClient = new System.Net.WebClient())
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
            }
            System.Console.Out.WriteLine("Return fn");
            return imageBitmap;
        }

        /// <summary>
        /// Starts the older Core.FrontController with Core_2's device id and language, switches the
        /// localized strings to that language, and then loads the garbage types. It is reached only
        /// from a successful home load.
        /// </summary>
        private void InitOldFrontController()
        {
            Core.FrontController.Instance.Init(DeviceInfo.DeviceHWID, Core_2.FrontController.Instance.Language);
            I18nHelper.ChangeLanguageBundle(Core_2.FrontController.Instance.Language, this);

            LoadGarbageTypeListAsync();
        }

        /// <summary>
        /// Shows a HUD on the UI thread and queues a garbage-type request on m_tTask. The result is
        /// handled back on the UI thread, where the HUD is hidden after every status.
        /// </summary>
        private void LoadGarbageTypeListAsync()
        {
            ProgressHUD.Show(this, true);

            m_tTask = m_tTask.ContinueWith((Task t) =>
            {
                // Blocking request made on the chain's worker thread, so the UI thread stays free
                // while it waits.
                Core.GarbageTypeListParsed parser = Core.FrontController.Instance._RestClientManager.GetGarbageTypes();
                RunOnUiThread(() =>
                {
                    // The switch runs inside RunOnUiThread because every branch touches views or
                    // opens screens.
                    switch (parser.Status)
                    {
                        case Core.Parsed.RequestStatus.SUCCESS:

                            // The parsed options and garbage type list go to the older
                            // FrontController before the notification dispatch below, whose
                            // garbage branch looks up a type in that controller.
                            Core.FrontController.Instance.Setup
                            (
                                parser.Options,
                                parser.GarbageTypeList
                            );

                            m_llHomeMain.Visibility=ViewStates.Visible;
                            // Generic town: the fixed title is shown, and the town-of label, the
                            // category label and the picks section are hidden.
                            if (Core_2.FrontController.Instance.GenericTown)
                            {
                                m_txtCityOf.Visibility = ViewStates.Gone;
                                m_txtCityName.Visibility = ViewStates.Visible;
                                m_txtCityName.Text = "RICICLARIO";
                                m_txtGarbageType.Visibility = ViewStates.Gone;
                                m_llPickOfTheDayList.Visibility = ViewStates.Gone;
                                m_bGenericTown = true;
                            }
                            else
                            {
                                m_txtCityOf.Visibility = ViewStates.Visible;
                                m_txtCityName.Visibility = ViewStates.Visible;
                                m_txtGarbageType.Visibility = ViewStates.Visible;
                                m_llHomeMain.Visibility = ViewStates.Visible;
                            }

                            // Registration and the pending notification are handled only after a
                            // successful garbage-type load, and both come after the setup above.
                            PerformSendDeviceRegistration();
                            PerformNotificationOpenOnStartUp();
                            
                            ISharedPreferences sharedPref = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
                            ISharedPreferencesEditor editor = sharedPref.Edit();
                            
                            // The help notice is posted only while the preference is false.
                            // Setting it right after the post means later loads skip it.
                            if (sharedPref.GetBoolean("NotAlreadySent", false) == false)
                            {
                                SendHelpNotification();
                                editor.PutBoolean("NotAlreadySent", true);
                                editor.Apply();
                            }

                            // Attaching a Click handler, even an empty one, marks the layout as
                            // clickable in Android, so taps on it are consumed there.
                            Android.Widget.RelativeLayout tmp = FindViewById<Android.Widget.RelativeLayout>(Resource.Id.HomeFragmentLayout1);
                            tmp.Click += (b, e) =>
                                {
                                    
                                };

                            // The eco advice helper is attached to the same layout. OnDestroy
                            // releases it.
                            m_EcoAdviceHelper = new EcoAdviceHelper(this);
                            m_EcoAdviceHelper.OnCreate(tmp);

                            break;
                        // Connection failures open the connection error screen and USER_NOT_FOUND
                        // is only logged. Any other status shows the server error dialog. None of
                        // these paths opens the pending notification.
                        case Core.Parsed.RequestStatus.CONNECTION_ERROR:
                            ConnectionErrorActivity.Show(this);
                            break;
                        case Core.Parsed.RequestStatus.USER_NOT_FOUND:
                            Console.WriteLine("USER NOT FOUND");
                            break;
                        default:
                            ErrorDialog.ShowServerErrorDialog(this);
                            break;
                    }

                    ProgressHUD.Hide(this);
                });
            });
        }

        /// <summary>
        /// If the garbage-type load never succeeded, m_EcoAdviceHelper is null. The exception is
        /// caught and logged, so base.OnDestroy still runs.
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                m_EcoAdviceHelper.OnDestroyView();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Opens the screen that matches the pending notification and then queues marking it read.
        /// It is called from the garbage-type load and from the help-extra path; because the flag
        /// is cleared first, a request is opened only by whichever call comes first.
        /// </summary>
        private void PerformNotificationOpenOnStartUp()
        {
            if (m_bOpenNotificationOnCreate)
            {
                m_bOpenNotificationOnCreate = false;
                // The static values are copied into locals before any branch runs, so the choices
                // and the read request below use one consistent set.
                int tmpNotID = m_iNotifiationID;
                int tmpType = m_iNotificationType;
                int tmpContentID = m_iNotificationContentID;

                

                // NOT_GARBAGE
                if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_GARBAGE)
                {
                    // Garbage notification: the content id is looked up among the older
                    // FrontController's garbage types. A match opens the Forms list filtered to
                    // that one id; no match shows a not-found alert with an OK button that does
                    // nothing more.
                    Core.GarbageType tmp = Core.FrontController.Instance._GarbageManager.GetGarbageType(tmpContentID);
                    if (tmp != null)
                    {
                        Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                        Bundle bundle = new Bundle();

                        bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);

                        intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);

                        int[] props = { tmpContentID};
                        bundle.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, props);

                        StartActivity(intent);
                    }
                    else
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        builder.SetTitle("");
                        builder.SetMessage(Resources.GetString(Resource.String.QUANEFEN_NOTIFICATION_REFERENCE_NOT_FOUND));
                        builder.SetPositiveButton(Resources.GetString(Resource.String.general_ok), (sender, e) => { });
                        builder.Show();
                    }
                }
                // NOT_MYCONTRACTS
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_MYCONTRACTS)
                {
                    // A positive content id opens that invoice's details; for example, 42 opens
                    // invoice 42. Zero or a negative id opens the payments list with the partial
                    // pay type.
                    if(tmpContentID>0)
                    {
                        Intent invoiceIntent = new Intent(this, typeof(QuanefenPaymentDetailActivity));
                        invoiceIntent.PutExtra(Core_2.ParamsInfo.PK_INVOICE_ID, tmpContentID);
                        StartActivity(invoiceIntent);
                    }
                    else
                    {
                        Intent intent = new Intent(this, typeof(QuanefenPaymentDoneListActivity));
                        intent.PutExtra(Core_2.ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE, Core_2.ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL);
                        StartActivity(intent);
                    }
                }
                // NOT_NEWSRSS OPEN_NEWS
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_NEWSRSS)
                {
                    // News notifications open the combined notifications and news list on its news
                    // tab.
                    Intent intent = new Intent(this, typeof(NotificationAndNewsListActivity2));
                    intent.PutExtra(Core_2.ParamsInfo.PK_NEWSREMINDER_OPENTAB, Core_2.ParamsInfo.PK_NEWSREMINDER_OPENTAB_NEWS);
                    StartActivity(intent);
                }
                // WEBVIEWNOTIFICATION
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_NEWSWEBVIEW)
                {
                    // Web content notifications pass the content id and the notification type to
                    // the generic web view activity.
                    Intent intent = new Intent(this, typeof(WebViewGenericActivity));
                    intent.PutExtra(Core_2.ParamsInfo.PK_WEBVIEWTYPE, Core_2.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                    intent.PutExtra(Core_2.ParamsInfo.PK_NOTIFICATION_ID_CONTENT, tmpContentID );
                    StartActivity(intent);
                }
                // WARINING
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_WARNING)
                {
                    // A warning opens the report detail page. Forms arguments are strings, so the
                    // id is converted with ToString.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                    bundle.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, tmpContentID.ToString());

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                // CALL_SERVICE
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_CALLSERVICE)
                {
                    // Call service notifications open the combined list with no tab extra.
                    Intent intent = new Intent(this, typeof(NotificationAndNewsListActivity2));
                    StartActivity(intent);
                }
                // DISCAPPROVAL
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_DICAPPROVE)
                {
                    Intent intent = new Intent(this, typeof(GarbageListActivity2));
                    StartActivity(intent);
                }
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_OPEN_WALL_ITEM)
                {
                    // A wall item notification treats the content id as the wall item to open.
                    int sel_wallItemId = tmpContentID;

                    Intent sel_wallItemIntent = new Intent(this, typeof(WallItemActivity));
                    sel_wallItemIntent.PutExtra(WallItemActivity.ITEM_ID_INTENT_KEY, sel_wallItemId);

                    StartActivity(sel_wallItemIntent);
                }
                else if(tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_SURVEY)
                {
                    // A survey notification passes the content id as the survey id, as text.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_SURVEY);
                    bundle.PutString(CoreForms.ParamsInfo.PK_SURVEY_ID, tmpContentID.ToString());

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_FEEDBACK)
                {
                    // Feedback opens the same detail page as a warning, with the feedback dialog
                    // flag set to true.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                    bundle.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, tmpContentID.ToString());
                    bundle.PutBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, true);

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_SWEEPING)
                {
                    // Sweeping and disinfestation both open the web view shower with the content
                    // id and the notification type; only the page title differs.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, tmpContentID.ToString());
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, Resources.GetString( Resource.String.activity_homemain_SWEEPING));

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_DISINFESTATION)
                {
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, tmpContentID.ToString());
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, CoreForms.ParamsInfo.PK_WEBVIEWTYPE_NOTIFICATION);
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, Resources.GetString(Resource.String.activity_homemain_DISINFECTING));

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if (tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_HELP)
                {
                    // Help ignores tmpContentID and takes HelpNotificationID from the last home
                    // response, so it relies on that response being present.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, m_HomeMainGarbageInformationResponseResult.data.HelpNotificationID.ToString());
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, Core_2.ParamsInfo.PK_HTML_TYPE_NEWS.ToString());
                    bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, Resources.GetString(Resource.String.activity_homemain_HELP));

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if(tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_GARBAGE_RESERVATION)
                {
                    // A reservation opens the report detail page with the feedback dialog flag set
                    // to false.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATION_DETAIL);
                    bundle.PutString(CoreForms.ParamsInfo.PK_COMMUNICATION_ID, tmpContentID.ToString());
                    bundle.PutBoolean(CoreForms.ParamsInfo.PK_FEEDBACK_OPENDIALOG, false);

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }
                else if(tmpType == Core_2.ParamsInfo.PK_NOT_TYPE_NEW_BARCODE_PRODUCT_ADDED)
                {
                    // A new barcode product notification passes the content id as the product id,
                    // as text.
                    Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                    Bundle bundle = new Bundle();

                    bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BARCODE_PRODUCTDETAILS);
                    bundle.PutString(CoreForms.ParamsInfo.PK_BARCODE_PRODUCT_ID, tmpContentID.ToString());

                    intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                    StartActivity(intent);
                }

                // The notification id comes from the request. The help request made from the
                // help-notice extra uses 0. The call is queued on the startup chain, off the UI
                // thread.
                Core_2.InformationData informationData = new Core_2.InformationData();
                // The read request is queued for every type, including a type that no branch
                // matched and that therefore opened nothing.
                informationData.AddParam(Core_2.ParamsInfo.PK_NOTIFICATION_ID, tmpNotID);
                m_tTask = m_tTask.ContinueWith((Task t) => Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_SETNOTASREAD, informationData));
            }
        }


        /// <summary>
        /// Image loader callback for the logo request. The loaded bitmap is cut into a circle
        /// before display. The view argument is not used because LoadImage was given no view.
        /// </summary>
        public void OnLoadingComplete(string p0, Android.Views.View p1, Bitmap p2)
        {
            Bitmap imgTemp = getRoundedShape(p2);
            m_imgCityLogo.SetImageBitmap(imgTemp);
        }

        /// <summary>
        /// Cancel, failure and start are empty, so if the logo fails to load, the logo view keeps
        /// whatever the layout gave it.
        /// </summary>
        public void OnLoadingCancelled(string p0, Android.Views.View p1)
        {
        }

        public void OnLoadingFailed(string p0, Android.Views.View p1, Com.Nostra13.Universalimageloader.Core.Assist.FailReason p2)
        {

        }

        public void OnLoadingStarted(string p0, Android.Views.View p1)
        {
        }

        /// <summary>
        /// Main load. It shows a HUD, queues a home info request on m_tTask, and handles the result
        /// on the UI thread. Only success fills the screen and goes on into InitOldFrontController,
        /// which queues the next step on the same chain.
        /// </summary>
        protected override void GetAndFillInformations()
        {
            AndroidHUD.AndHUD.Shared.Show(this, Resources.GetString(Resource.String.MISC_LOADING), -1, AndroidHUD.MaskType.Black);

            m_tTask = m_tTask.ContinueWith((Task t) =>
                {
                    int iVersionCode = PackageManager.GetPackageInfo(PackageName, 0).VersionCode;
                    
                    Core_2.InformationData data = new Core_2.InformationData();
                    // The version code is sent as text in this request.
                    data.AddParam(Core_2.ParamsInfo.PK_ANDROID_BUILD_VERSION, iVersionCode.ToString() );

                    // The response is kept in a field rather than a local because the badge,
                    // compost, help and notification handlers read it later.
                    m_HomeMainGarbageInformationResponseResult = (Core_2.HomeMainGarbageInformationResponseResult)Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_GETHOMEGARBAGEINFO, data);

                    RunOnUiThread(() =>
                    {
                        // The HUD is dismissed before any branch, so dialogs and new screens
                        // appear without it.
                        AndroidHUD.AndHUD.Shared.Dismiss(this);
                        switch (m_HomeMainGarbageInformationResponseResult.Status)
                        {
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS: 
                                #region SUCCESS
                                // The city name comes from the response only for non-generic
                                // towns. For generic towns the garbage-type load sets a fixed
                                // title later.
                                if (!Core_2.FrontController.Instance.GenericTown)
                                    m_txtCityName.Text = m_HomeMainGarbageInformationResponseResult.data.TownInfo.TownName;
                                m_txtGarbageType.Text = m_HomeMainGarbageInformationResponseResult.data.TownInfo.CategoryName;
                                m_txtDate.Text = m_HomeMainGarbageInformationResponseResult.data.TownInfo.IsGenericTown ? string.Empty : m_HomeMainGarbageInformationResponseResult.data.TownInfo.ZoneName;

                                m_txtPicksTitle.Text = m_HomeMainGarbageInformationResponseResult.data.TodayGarbageTitle;

                                // The logo is loaded through this listener so OnLoadingComplete
                                // can round it; the cover image is shown as it arrives.
                                ImageLoader.Instance.LoadImage(m_HomeMainGarbageInformationResponseResult.data.TownInfo.TownLogoUrl, this);
                                ImageLoader.Instance.DisplayImage(m_HomeMainGarbageInformationResponseResult.data.TownInfo.TownCoverUrl, m_imgBackground);

                                PerformFillTodayPicks(m_HomeMainGarbageInformationResponseResult.data.GarbageTypePreviewList);

                                // Buttons are placed using this response; the notifications badge
                                // read inside it comes from the field set above.
                                FillHomeButtons(m_HomeMainGarbageInformationResponseResult.data.Buttons);

                                m_llHomeMain.Visibility = ViewStates.Visible;

                                // Starts the garbage-type load. The pending notification is opened
                                // when that load succeeds.
                                InitOldFrontController();

                                // Forms pages use their own FrontController. It is set up with the
                                // device id, an auth key built from that id, and the language, and
                                // the tutorial check right after reads from it.
                                CoreForms.FrontController.Instance.Init(Core_2.FrontController.Instance.DeviceHardwareID, Core_2.NetworkingUtils.CreateAuthKey(Core_2.FrontController.Instance.DeviceHardwareID, Core_2.NetworkRequestStaticConfig.REST_AUTH_PASS), Core_2.FrontController.Instance.Language);
                                PerformOpenTutorialPage();
                            

                                
                                // A tap on the help notice sets this extra. The statics are
                                // overwritten with a help request (notification id 0, content
                                // HelpNotificationID) and handled at once; this replaces any
                                // request that was pending.
                                if(Intent.HasExtra(m_NotHelpKey) && Intent.Extras.GetBoolean(m_NotHelpKey,false))
                                {

                                    m_iNotifiationID = 0;
                                    m_iNotificationType = Core_2.ParamsInfo.PK_NOT_TYPE_HELP;
                                    m_iNotificationContentID = m_HomeMainGarbageInformationResponseResult.data.HelpNotificationID;
                                    m_bOpenNotificationOnCreate = true;
                                    PerformNotificationOpenOnStartUp();
                                }
                                #endregion
                                break;
                            // Connection errors and update requests each have their own screen,
                            // and NOTFOUND and AUTHENTICATION both lead to reconfiguration.
                            // Anything else shows a dialog that finishes the activity.
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                PerformConnectionLost();
                                break;
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_APPMUSTBEUPDATE:
                                PerformAppMustBeUpdate();
                                break;
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_AUTHENTICATION_ERROR:
                                PerformAppMustBeReconfigured();
                                break;
                            default:
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, string.Empty, Resources.GetString(Resource.String.MISC_SERVERCONNECTIONERROR), (s, e) =>
                                    {
                                        this.Finish();
                                    });
                                break;
                        }
                    });
                });
        }

        /// <summary>
        /// Opens ProductActivity with the must-update flag set in its extras.
        /// </summary>
        private void PerformAppMustBeUpdate()
        {
            Intent intent = new Intent(this, typeof(ProductActivity));
            intent.PutExtra(Core_2.ParamsInfo.PK_DIALOG_MUSTUPDATE, true);
            StartActivity(intent);
        }

        /// <summary>
        /// The static flag is set before the landing page is started, so it is already set when
        /// that page is created.
        /// </summary>
        private void PerformAppMustBeReconfigured()
        {
            ConfigurationLandingPageActivity.AppMustBeReconfigured = true;
            Intent intent = new Intent(this, typeof(ConfigurationLandingPageActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Rebuilds the pick rows on the UI thread, so it can be called from a worker thread. Old
        /// rows are removed first, so repeated calls do not stack rows.
        /// </summary>
        private void PerformFillTodayPicks(List<Core_2.GarbageTypePreview> iTodayPicks)
        {
            RunOnUiThread(() =>
                {
                    m_llGarbageTypeList.RemoveAllViews();

                    // An empty list hides the whole section. The old rows have already been
                    // removed at that point.
                    if (iTodayPicks.Count > 0)
                        m_llPickOfTheDayList.Visibility = ViewStates.Visible;
                    else
                        m_llPickOfTheDayList.Visibility = ViewStates.Gone;

                    foreach (Core_2.GarbageTypePreview item in iTodayPicks)
                    {
                        Android.Views.View lv_viPick = null;

                        // Tablets inflate their own row layout; both row layouts must contain the
                        // five ids looked up below.
                        if (!Quanefen_ScreenUtility.IsTablet(this))
                            lv_viPick = LayoutInflater.Inflate(Resource.Layout.listrow_garbage_type_list, null);
                        else
                            lv_viPick = LayoutInflater.Inflate(Resource.Layout.listrow_garbage_type_list_tablet, null);
                        
                        // Inflating with a null parent ignores the layout parameters on the row's
                        // root, so the container's default parameters apply once the row is added
                        // here.
                        m_llGarbageTypeList.AddView(lv_viPick);

                        TextView txtTitle = lv_viPick.FindViewById<TextView>(Resource.Id.txtTitle);
                        TextView txtDescription = lv_viPick.FindViewById<TextView>(Resource.Id.txtDescription);
                        ImageView imgBackground = lv_viPick.FindViewById<ImageView>(Resource.Id.imgBackground);
                        ImageView showBooking = lv_viPick.FindViewById<ImageView>(Resource.Id.imgBooking);
                        LinearLayout linearLayout = lv_viPick.FindViewById<LinearLayout>(Resource.Id.llMenuElement);

                        txtTitle.Text = item.Title;
                        txtDescription.Text = item.Description;

                        // Invisible rather than Gone keeps the booking icon's space in the row
                        // when booking isn't available.
                        if (item.BookingAvailable)
                        {
                            showBooking.Visibility = ViewStates.Visible;
                        }
                        else { 
                            showBooking.Visibility = ViewStates.Invisible;

                        }
                        // Each row's image is loaded asynchronously into its own image view.
                        ImageLoader.Instance.DisplayImage(item.ImgUrl, imgBackground);

                        // Each handler captures the item of its own iteration, because a C#
                        // foreach variable is new per iteration. The id text is parsed to an int
                        // only when the row is tapped and is passed as a one-element filter.
                        linearLayout.Click += (b, e) =>
                        {
                            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                            Bundle bundle = new Bundle();

                            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);

                            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);

                            int[] props = { int.Parse(item.Id) };
                            bundle.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, props);


                            StartActivity(intent);
                        };
                    }
                });
        }

        /// <summary>
        /// Lays out the two grids, each with 18 cells in six rows of three. Every cell is first
        /// made invisible, rows that the count does not need are removed, and then each listed
        /// button type is placed at its index in its list.
        /// </summary>
        private void FillHomeButtons(Core_2.ButtonsHomeMainGarbageStatus iButtons)
        {
            LinearLayout ll2 = FindViewById<LinearLayout>(Resource.Id.llButtonsServices);
            LinearLayout llc1 = FindViewById<LinearLayout>(Resource.Id.llBTC_1);
            LinearLayout llc2 = FindViewById<LinearLayout>(Resource.Id.llBTC_2);
            LinearLayout llc3 = FindViewById<LinearLayout>(Resource.Id.llBTC_3);
            LinearLayout llc4 = FindViewById<LinearLayout>(Resource.Id.llBTC_4);
            LinearLayout llc5 = FindViewById<LinearLayout>(Resource.Id.llBTC_5);
            LinearLayout llc6 = FindViewById<LinearLayout>(Resource.Id.llBTC_6);
            LinearLayout llc7 = FindViewById<LinearLayout>(Resource.Id.llBTC_7);
            LinearLayout llc8 = FindViewById<LinearLayout>(Resource.Id.llBTC_8);
            LinearLayout llc9 = FindViewById<LinearLayout>(Resource.Id.llBTC_9);
            LinearLayout llc10 = FindViewById<LinearLayout>(Resource.Id.llBTC_10);
            LinearLayout llc11 = FindViewById<LinearLayout>(Resource.Id.llBTC_11);
            LinearLayout llc12 = FindViewById<LinearLayout>(Resource.Id.llBTC_12);
            LinearLayout llc13 = FindViewById<LinearLayout>(Resource.Id.llBTC_13);
            LinearLayout llc14 = FindViewById<LinearLayout>(Resource.Id.llBTC_14);
            LinearLayout llc15 = FindViewById<LinearLayout>(Resource.Id.llBTC_15);
            LinearLayout llc16 = FindViewById<LinearLayout>(Resource.Id.llBTC_16);
            LinearLayout llc17 = FindViewById<LinearLayout>(Resource.Id.llBTC_17);
            LinearLayout llc18 = FindViewById<LinearLayout>(Resource.Id.llBTC_18);
            LinearLayout llr1 = FindViewById<LinearLayout>(Resource.Id.llBTR_1);
            LinearLayout llr2 = FindViewById<LinearLayout>(Resource.Id.llBTR_2);
            LinearLayout llr3 = FindViewById<LinearLayout>(Resource.Id.llBTR_3);
            LinearLayout llr4 = FindViewById<LinearLayout>(Resource.Id.llBTR_4);
            LinearLayout llr5 = FindViewById<LinearLayout>(Resource.Id.llBTR_5);
            LinearLayout llr6 = FindViewById<LinearLayout>(Resource.Id.llBTR_6);
            LinearLayout llr7 = FindViewById<LinearLayout>(Resource.Id.llBTR_7);
            LinearLayout llr8 = FindViewById<LinearLayout>(Resource.Id.llBTR_8);
            LinearLayout llr9 = FindViewById<LinearLayout>(Resource.Id.llBTR_9);
            LinearLayout llr10 = FindViewById<LinearLayout>(Resource.Id.llBTR_10);
            LinearLayout llr11 = FindViewById<LinearLayout>(Resource.Id.llBTR_11);
            LinearLayout llr12 = FindViewById<LinearLayout>(Resource.Id.llBTR_12);
            LinearLayout llr13 = FindViewById<LinearLayout>(Resource.Id.llBTR_13);
            LinearLayout llr14 = FindViewById<LinearLayout>(Resource.Id.llBTR_14);
            LinearLayout llr15 = FindViewById<LinearLayout>(Resource.Id.llBTR_15);
            LinearLayout llr16 = FindViewById<LinearLayout>(Resource.Id.llBTR_16);
            LinearLayout llr17 = FindViewById<LinearLayout>(Resource.Id.llBTR_17);
            LinearLayout llr18 = FindViewById<LinearLayout>(Resource.Id.llBTR_18);
            LinearLayout llcRow2 = FindViewById<LinearLayout>(Resource.Id.llBTC_Row2);
            LinearLayout llcRow3 = FindViewById<LinearLayout>(Resource.Id.llBTC_Row3);
            LinearLayout llcRow4 = FindViewById<LinearLayout>(Resource.Id.llBTC_Row4);
            LinearLayout llcRow5 = FindViewById<LinearLayout>(Resource.Id.llBTC_Row5);
            LinearLayout llcRow6 = FindViewById<LinearLayout>(Resource.Id.llBTC_Row6);
            LinearLayout llrRow2 = FindViewById<LinearLayout>(Resource.Id.llBTR_Row2);
            LinearLayout llrRow3 = FindViewById<LinearLayout>(Resource.Id.llBTR_Row3);
            LinearLayout llrRow4 = FindViewById<LinearLayout>(Resource.Id.llBTR_Row4);
            LinearLayout llrRow5 = FindViewById<LinearLayout>(Resource.Id.llBTR_Row5);
            LinearLayout llrRow6 = FindViewById<LinearLayout>(Resource.Id.llBTR_Row6);

            // Invisible rather than Gone keeps each cell's space, so a partly filled row keeps its
            // cells in their columns.
            llc1.Visibility = ViewStates.Invisible;
            llc2.Visibility = ViewStates.Invisible;
            llc3.Visibility = ViewStates.Invisible;
            llc4.Visibility = ViewStates.Invisible;
            llc5.Visibility = ViewStates.Invisible;
            llc6.Visibility = ViewStates.Invisible;
            llc7.Visibility = ViewStates.Invisible;
            llc8.Visibility = ViewStates.Invisible;
            llc9.Visibility = ViewStates.Invisible;
            llc10.Visibility = ViewStates.Invisible;
            llc11.Visibility = ViewStates.Invisible;
            llc12.Visibility = ViewStates.Invisible;
            llc13.Visibility = ViewStates.Invisible;
            llc14.Visibility = ViewStates.Invisible;
            llc15.Visibility = ViewStates.Invisible;
            llc16.Visibility = ViewStates.Invisible;
            llc17.Visibility = ViewStates.Invisible;
            llc18.Visibility = ViewStates.Invisible;

            llr1.Visibility = ViewStates.Invisible;
            llr2.Visibility = ViewStates.Invisible;
            llr3.Visibility = ViewStates.Invisible;
            llr4.Visibility = ViewStates.Invisible;
            llr5.Visibility = ViewStates.Invisible;
            llr6.Visibility = ViewStates.Invisible;
            llr7.Visibility = ViewStates.Invisible;
            llr8.Visibility = ViewStates.Invisible;
            llr9.Visibility = ViewStates.Invisible;
            llr10.Visibility = ViewStates.Invisible;
            llr11.Visibility = ViewStates.Invisible;
            llr12.Visibility = ViewStates.Invisible;
            llr13.Visibility = ViewStates.Invisible;
            llr14.Visibility = ViewStates.Invisible;
            llr15.Visibility = ViewStates.Invisible;
            llr16.Visibility = ViewStates.Invisible;
            llr17.Visibility = ViewStates.Invisible;
            llr18.Visibility = ViewStates.Invisible;

            // Row 1 always stays. The checks cascade: with 7 consult buttons, the checks for 9, 12
            // and 15 are true, so rows 4 to 6 go and rows 1 to 3 remain. With 16 or more, all six
            // rows stay.
            if (iButtons.ButtonsConsultList.Count <= 3)
            {
                llcRow2.Visibility = ViewStates.Gone;
                llcRow3.Visibility = ViewStates.Gone;
                llcRow4.Visibility = ViewStates.Gone;
                llcRow5.Visibility = ViewStates.Gone;
                llcRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsConsultList.Count <= 6)
            {
                llcRow3.Visibility = ViewStates.Gone;
                llcRow4.Visibility = ViewStates.Gone;
                llcRow5.Visibility = ViewStates.Gone;
                llcRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsConsultList.Count <= 9)
            {
                llcRow4.Visibility = ViewStates.Gone;
                llcRow5.Visibility = ViewStates.Gone;
                llcRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsConsultList.Count <= 12)
            {
                llcRow5.Visibility = ViewStates.Gone;
                llcRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsConsultList.Count <= 15)
            {
                llcRow6.Visibility = ViewStates.Gone;
            }

            // With no service buttons the whole services section is hidden. The service rows are
            // then cut back to row 1 by the same cascade as above.
            if (iButtons.ButtonsRequestAndReportList.Count == 0)
            {
                ll2.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsRequestAndReportList.Count <= 3)
            {
                llrRow2.Visibility = ViewStates.Gone;
                llrRow3.Visibility = ViewStates.Gone;
                llrRow4.Visibility = ViewStates.Gone;
                llrRow5.Visibility = ViewStates.Gone;
                llrRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsRequestAndReportList.Count <= 6)
            {
                llrRow3.Visibility = ViewStates.Gone;
                llrRow4.Visibility = ViewStates.Gone;
                llrRow5.Visibility = ViewStates.Gone;
                llrRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsRequestAndReportList.Count <= 9)
            {
                llrRow4.Visibility = ViewStates.Gone;
                llrRow5.Visibility = ViewStates.Gone;
                llrRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsRequestAndReportList.Count <= 12)
            {
                llrRow5.Visibility = ViewStates.Gone;
                llrRow6.Visibility = ViewStates.Gone;
            }

            if (iButtons.ButtonsRequestAndReportList.Count <= 15)
            {
                llrRow6.Visibility = ViewStates.Gone;
            }


            // tmpNum is the index in the list, so it advances for every entry, even one whose type
            // matches no line below; that entry's cell stays invisible.
            int tmpNum = 0;
            // Each type is compared against every line, so one entry fills at most one cell, and
            // the label and icons depend only on the type.
            foreach (int item in iButtons.ButtonsConsultList)
            {
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_DICTIONARY)      ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_GARBAGE_DICTIONARY), Resource.Drawable.arrow_verde_back, Resource.Drawable.bullet_vocabulario);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_WALL)            ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_INFO_WALL), Resource.Drawable.arrow_verde_azzurro_back, Resource.Drawable.bullet_info_wall);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_JUNKER)          ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_e_junker), Resource.Drawable.arrow_giallo_back, Resource.Drawable.bullet_e_junker);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_BARCODE)         ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_SCAN_BARCODE), Resource.Drawable.arrow_verde_acqua_back, Resource.Drawable.barcode_scanner_icon);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_GARBAGE_TYPE)    ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_GARBAGE_TYPE), Resource.Drawable.arrow_giallo_back, Resource.Drawable.bullet_materiale);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_CALENDAR)        ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_GARBAGE_CALENDAR), Resource.Drawable.arrow_verde_back, Resource.Drawable.bullet_calendario);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_NOTIFICATIONS)   ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_NOTIFICATION), Resource.Drawable.arrow_rosso_back, Resource.Drawable.bullet_notifiche);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_STREETBINS)      ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_NEAR_GARBAGES), Resource.Drawable.arrow_rosa_back, Resource.Drawable.muretti);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_GARBAGE_CENTER)  ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_GARBAGECENTER), Resource.Drawable.arrow_verde_back, Resource.Drawable.bullet_centro_di_raccolta);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_DOCUMENTS)       ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_USEFUL_DOCUMENTS), Resource.Drawable.arrow_giallo_back, Resource.Drawable.bullet_documenti);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_USE_MODE)        ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_HOW_TO_USE_RICICLARIO), Resource.Drawable.arrow_verde_acqua_back, Resource.Drawable.bullet_tutorial);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_HELP)            ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_HELP), Resource.Drawable.arrow_viola_back, Resource.Drawable.bullet_help);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_SWEEPINGSERVICE) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_SWEEPING), Resource.Drawable.arrow_blue_back, Resource.Drawable.bullet_pulizia_marciapiedi);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_CARPARKING)      ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.ui_btn_car_parking), Resource.Drawable.arrow_blue_back, Resource.Drawable.ic_HomeCarParking);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_ACHIVED_RESULTS) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_TOOLS, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_ACHIEVMENTS_AMBIENT), Resource.Drawable.arrow_blue_back, Resource.Drawable.bullet_risultati);


                tmpNum++;
            }

            // The services grid counts its slots from zero again, independently of the tools grid.
            tmpNum = 0;
            foreach (int item in iButtons.ButtonsRequestAndReportList)
            {
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_WARNINGS) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_SEGNALETIC_ANOMALY), Resource.Drawable.arrow_giallo_back, Resource.Drawable.bullet_segnalazioni);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_CALLSERVICE) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_SPECIAL_COLLECTIONS), Resource.Drawable.arrow_verde_back, Resource.Drawable.bullet_ritiri);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_SEGNALATIONS) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_MY_SEGNALATIONS), Resource.Drawable.arrow_blue_back, Resource.Drawable.bullet_impatto_ambientale);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_COMPOST) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_COMPOST), Resource.Drawable.arrow_rosso_back, Resource.Drawable.bullet_compostaggio);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_CONDITIONS) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_CONDITIONS_USE), Resource.Drawable.arrow_rosa_back, Resource.Drawable.bullet_condizioni_utilizzo);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_BOOKINGGARBAGE) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_BOOKING), Resource.Drawable.arrow_verde_acqua_back, Resource.Drawable.ic_HomeBookingGarbage);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_GAMES) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.activity_homemain_GAMES), Resource.Drawable.arrow_viola_back, Resource.Drawable.bullet_gioca);
                if (item == Core_2.ParamsInfo.PK_BUTTONTYPE_MY_ACTIVE_CONTRACTS) ActiveAndShowButton(BUTTONCATORYTYPE.BLT_SERVICES, tmpNum, item, Resources.GetString(Resource.String.MENU_MYACTIVE_CONTRACTS), Resource.Drawable.arrow_blue_back, Resource.Drawable.bullets_active_contract);

                tmpNum++;
            }
        }

        /// <summary>
        /// Opens FragmentShowerWrapperActivity with the button type telling it which screen to
        /// show. The extra bundle is added only when one is given.
        /// </summary>
        private void OpenActivityIntoFragment(int iButtonType, Bundle iBundleArgs=null)
        {
            Intent intent = new Intent(this, typeof(FragmentShowerWrapperActivity));

            if (iBundleArgs != null)
                intent.PutExtra(Core_2.ParamsInfo.PK_ARGS_BUNDLE, iBundleArgs);

            intent.PutExtra(Core_2.ParamsInfo.PK_ACTIVITY_TO_OPEN, iButtonType);
            StartActivity(intent);
        }

        private void OpenSettingActivity()
        {
            Intent intent = new Intent(this, typeof(SettingActivity));
            StartActivity(intent);
        }

        private void PerformOpenDictionaryPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GarbageListActivity2));
            StartActivity(intent);
        }

        private void PerformOpenWallPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(WallActivity));
            StartActivity(intent);

        }

        private void PerformOpenMyActiveContractsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(QuanefenActivity));
            StartActivity(intent);
        }

        private void PerformOpenJunkerPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(QuanefenJunkerPreviewActivity));
            StartActivity(intent);
        }

        private void PerformOpenWarningsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_REPORT);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenCallServicePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CALL_SERVICE);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        /// <summary>
        /// The compost and questionnaire flags come from the last home response, so this handler
        /// relies on a completed load.
        /// </summary>
        private void PerformOpenCompostPage(object sender, EventArgs e)
        {
            Bundle bundle = new Bundle();
            bundle.PutBoolean(Core_2.ParamsInfo.PK_ARGS_HAS_COMPOST, m_HomeMainGarbageInformationResponseResult.data.Buttons.CompostRequests);
            bundle.PutBoolean(Core_2.ParamsInfo.PK_ARGS_HAS_QUESTIONARY, m_HomeMainGarbageInformationResponseResult.data.Buttons.CompostQuestionaries);

            OpenActivityIntoFragment(Core_2.ParamsInfo.PK_BUTTONTYPE_COMPOST, bundle);
        }

        private void PerformOpenGarbageTypePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenSegnalationsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_MYSEGNALATIONS);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenDocumentsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_DOCUMENTS);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        /// <summary>
        /// Opens the same help page as the help notification branch, using HelpNotificationID from
        /// the last home response.
        /// </summary>
        private void PerformOpenHelpPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_WEBVIEWSHOWER);
            bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_HTML_CONTENT_ID, m_HomeMainGarbageInformationResponseResult.data.HelpNotificationID.ToString());
            bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEWTYPE, Core_2.ParamsInfo.PK_HTML_TYPE_NEWS);
            bundle.PutString(CoreForms.ParamsInfo.PK_WEBVIEW_PAGE_TITLE, Resources.GetString(Resource.String.activity_homemain_HELP));

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenSweepingServicePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_SWEEPING_SERVICE);
            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenCarParkingServicePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_CAR_PARKING);
            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenAmbientImpactPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_AMBIENT_IMPACT);
            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenBookingGarbagePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BOOKINGGARBAGE);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        /// <summary>
        /// Clears the badge locally before opening the list. The next resume refresh sets it again
        /// from the server count.
        /// </summary>
        private void PerformOpenNotificationsPage(object sender, EventArgs e)
        {
            m_txtNotCount.Text = "0";
            m_txtNotCount.Visibility = ViewStates.Invisible;

            Intent intent = new Intent(this, typeof(NotificationAndNewsListActivity2));
            StartActivity(intent);
        }

        /// <summary>
        /// Use mode and games are shown inside the fragment wrapper by button type, without extra
        /// arguments.
        /// </summary>
        private void PerformOpenUseModePage(object sender, EventArgs e)
        {
            OpenActivityIntoFragment(Core_2.ParamsInfo.PK_BUTTONTYPE_USE_MODE, null);
        }

        private void PerformOpenCalendarPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGESCALENDAR);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenGarbageCenterPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGE_CENTERS_NEAR);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenConditionsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(TermsAndConditionsActivity));
            StartActivity(intent);
        }

        private void PerformOpenStreetBinsPage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();

            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGESMAP);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }

        private void PerformOpenGamesPage(object sender, EventArgs e)
        {
            OpenActivityIntoFragment(Core_2.ParamsInfo.PK_BUTTONTYPE_GAMES, null);
        }

        private void PerformOpenBarcodePage(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
            Bundle bundle = new Bundle();
            
            bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_BARCODE);

            intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
            StartActivity(intent);
        }
        
        /// <summary>
        /// Called right after CoreForms.FrontController is initialised because it reads the user
        /// info from it. The tutorial opens only while that info says it is not completed.
        /// </summary>
        private void PerformOpenTutorialPage()
        {
            if (CoreForms.FrontController.Instance.GetUserInfoModel().TutorialCompleted == false)
            {
                Intent intent = new Intent(this, typeof(XamarinFormsShowerActivity));
                Bundle bundle = new Bundle();

                bundle.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_TUTORIAL);

                intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
                StartActivity(intent);
            }
        }
        
        /// <summary>
        /// Fills one grid cell. It picks the title, icon and container views for slot iButtonNum in
        /// the chosen grid, shows the cell, sets the text and images, and wires the click handler
        /// for iButtonType. Only slots 0 to 17 have views.
        /// </summary>
        private void ActiveAndShowButton(BUTTONCATORYTYPE iCategoryType,int iButtonNum, int iButtonType, string iButtonText, int iDrawableBackground, int iDrawableSrc)
        {
            TextView lv_txtTitle=null;
            ImageView lv_imgIcon=null;
            LinearLayout lv_llBackground=null;

            // Tools
            if(iCategoryType==BUTTONCATORYTYPE.BLT_TOOLS)
            {
                #region FindByIDS
                // Tools slots map directly: slot n uses txtBTC(n+1), imgBTC(n+1) and llBTC_(n+1).
                if (iButtonNum == 0)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC1);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC1);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_1);
                }

                if (iButtonNum == 1)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC2);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC2);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_2);
                }

                if (iButtonNum == 2)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC3);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC3);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_3);
                }

                if (iButtonNum == 3)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC4);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC4);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_4);
                }

                if (iButtonNum == 4)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC5);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC5);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_5);
                }

                if (iButtonNum == 5)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC6);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC6);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_6);
                }
                
                if (iButtonNum == 6)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC7);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC7);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_7);
                }

                if (iButtonNum == 7)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC8);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC8);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_8);
                }

                if (iButtonNum == 8)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC9);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC9);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_9);
                }

                if (iButtonNum == 9)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC10);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC10);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_10);
                }

                if (iButtonNum == 10)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC11);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC11);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_11);
                }

                if (iButtonNum == 11)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC12);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC12);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_12);
                }

                if (iButtonNum == 12)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC13);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC13);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_13);
                }

                if (iButtonNum == 13)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC14);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC14);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_14);
                }

                if (iButtonNum == 14)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC15);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC15);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_15);
                }

                if (iButtonNum == 15)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC16);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC16);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_16);
                }

                if (iButtonNum == 16)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC17);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC17);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_17);
                }
                
                if (iButtonNum == 17)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTC18);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBTC18);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTC_18);
                }
                #endregion

                // This makes visible again the container that FillHomeButtons made invisible, so
                // only placed cells show.
                lv_llBackground.Visibility = ViewStates.Visible;
                lv_txtTitle.Text = iButtonText;
                // The background drawable is set on the icon view, and the image drawable is drawn
                // on top of it.
                lv_imgIcon.SetBackgroundResource(iDrawableBackground);
                lv_imgIcon.SetImageResource(iDrawableSrc);

                if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_DICTIONARY)
                {
                    // Removing before adding keeps a single copy of the handler when the same cell
                    // is filled again with the same type.
                    lv_llBackground.Click -= PerformOpenDictionaryPage;
                    lv_llBackground.Click += PerformOpenDictionaryPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_WALL)
                {
                    lv_llBackground.Click -= PerformOpenWallPage;
                    lv_llBackground.Click += PerformOpenWallPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_JUNKER)
                {
                    lv_llBackground.Click -= PerformOpenJunkerPage;
                    lv_llBackground.Click += PerformOpenJunkerPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_BARCODE)
                {
                    lv_llBackground.Click -= PerformOpenBarcodePage;
                    lv_llBackground.Click += PerformOpenBarcodePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_GARBAGE_TYPE)
                {
                    lv_llBackground.Click -= PerformOpenGarbageTypePage;
                    lv_llBackground.Click += PerformOpenGarbageTypePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_CALENDAR)
                {
                    lv_llBackground.Click -= PerformOpenCalendarPage;
                    lv_llBackground.Click += PerformOpenCalendarPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_NOTIFICATIONS)
                {
                    lv_llBackground.Click -= PerformOpenNotificationsPage;
                    lv_llBackground.Click += PerformOpenNotificationsPage;
                    // Badge ids follow the slot: txtBTCNotNumber for slot 0, and
                    // txtBTCNotNumber(n+1) for any slot n above 0.
                    TextView tmp = null;
                    if (iButtonNum == 0)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber);
                    }

                    if (iButtonNum == 1)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber2);
                    }

                    if (iButtonNum == 2)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber3);
                    }

                    if (iButtonNum == 3)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber4);
                    }

                    if (iButtonNum == 4)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber5);
                    }

                    if (iButtonNum == 5)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber6);
                    }

                    if (iButtonNum == 6)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber7);
                    }
                    if (iButtonNum == 7)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber8);
                    }
                    if (iButtonNum == 8)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber9);
                    }
                    if (iButtonNum == 9)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber10);
                    }

                    if (iButtonNum == 10)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber11);
                    }

                    if (iButtonNum == 11)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber12);
                    }

                    if (iButtonNum == 12)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber13);
                    }
                    if (iButtonNum == 13)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber14);
                    }

                    if (iButtonNum == 14)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber15);
                    }
                    if (iButtonNum == 15)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber16);
                    }

                    if (iButtonNum == 16)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber17);
                    }
                    if (iButtonNum == 17)
                    {
                        tmp = FindViewById<TextView>(Resource.Id.txtBTCNotNumber18);
                    }

                    // Stored in the field so the resume refresh and the notifications page can
                    // update this badge.
                    m_txtNotCount = tmp;

                    // A count of zero hides the badge without setting its text. Otherwise the
                    // count is shown, for example 3.
                    if (m_HomeMainGarbageInformationResponseResult.data.NotificationsCount==0)
                        m_txtNotCount.Visibility = ViewStates.Invisible;
                    else
                    {
                        m_txtNotCount.Visibility = ViewStates.Visible;
                        m_txtNotCount.Text = m_HomeMainGarbageInformationResponseResult.data.NotificationsCount.ToString();
                    }
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_STREETBINS)
                {
                    lv_llBackground.Click -= PerformOpenStreetBinsPage;
                    lv_llBackground.Click += PerformOpenStreetBinsPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_GARBAGE_CENTER)
                {
                    lv_llBackground.Click -= PerformOpenGarbageCenterPage;
                    lv_llBackground.Click += PerformOpenGarbageCenterPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_DOCUMENTS)
                {
                    lv_llBackground.Click -= PerformOpenDocumentsPage;
                    lv_llBackground.Click += PerformOpenDocumentsPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_USE_MODE)
                {
                    lv_llBackground.Click -= PerformOpenUseModePage;
                    lv_llBackground.Click += PerformOpenUseModePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_HELP)
                {
                    lv_llBackground.Click -= PerformOpenHelpPage;
                    lv_llBackground.Click += PerformOpenHelpPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_SWEEPINGSERVICE)
                {
                    lv_llBackground.Click -= PerformOpenSweepingServicePage;
                    lv_llBackground.Click += PerformOpenSweepingServicePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_CARPARKING)
                {
                    lv_llBackground.Click -= PerformOpenCarParkingServicePage;
                    lv_llBackground.Click += PerformOpenCarParkingServicePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_ACHIVED_RESULTS)
                {
                    lv_llBackground.Click -= PerformOpenAmbientImpactPage;
                    lv_llBackground.Click += PerformOpenAmbientImpactPage;
                }
            }




            // Services
            if (iCategoryType == BUTTONCATORYTYPE.BLT_SERVICES)
            {
            #region FindByIDS
                // Services ids don't follow the slot number directly: slot 0 uses txtBTR1 and
                // imgBT2, and any slot n above 0 uses txtBT(n+2) and imgBT(n+2). Containers always
                // use llBTR_(n+1).
                if (iButtonNum == 0)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBTR1);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT2);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_1);
                }

                if (iButtonNum == 1)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT3);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT3);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_2);
                }

                if (iButtonNum == 2)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT4);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT4);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_3);
                }

                if (iButtonNum == 3)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT5);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT5);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_4);
                }

                if (iButtonNum == 4)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT6);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT6);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_5);
                }

                if (iButtonNum == 5)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT7);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT7);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_6);
                }

                if (iButtonNum == 6)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT8);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT8);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_7);
                }
                if (iButtonNum == 7)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT9);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT9);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_8);
                }
                if (iButtonNum == 8)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT10);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT10);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_9);
                }
                if (iButtonNum == 9)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT11);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT11);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_10);
                }
                if (iButtonNum == 10)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT12);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT12);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_11);
                }
                if (iButtonNum == 11)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT13);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT13);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_12);
                }
                if (iButtonNum == 12)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT14);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT14);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_13);
                }
                if (iButtonNum == 13)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT15);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT15);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_14);
                }
                if (iButtonNum == 14)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT16);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT16);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_15);
                }
                if (iButtonNum == 15)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT17);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT17);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_16);
                }
                if (iButtonNum == 16)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT18);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT18);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_17);
                }
                if (iButtonNum == 17)
                {
                    lv_txtTitle = FindViewById<TextView>(Resource.Id.txtBT19);
                    lv_imgIcon = FindViewById<ImageView>(Resource.Id.imgBT19);
                    lv_llBackground = FindViewById<LinearLayout>(Resource.Id.llBTR_18);
                }
            #endregion

                // Same display steps as the tools grid, applied to the service cell that was
                // found.
                lv_llBackground.Visibility = ViewStates.Visible;
                lv_txtTitle.Text = iButtonText;
                lv_imgIcon.SetBackgroundResource(iDrawableBackground);
                lv_imgIcon.SetImageResource(iDrawableSrc);

                // Service clicks use the same remove-then-add pattern, so filling the grid again
                // on the same cell does not attach a second handler.
                if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_WARNINGS)
                {
                    lv_llBackground.Click -= PerformOpenWarningsPage;
                    lv_llBackground.Click += PerformOpenWarningsPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_CALLSERVICE)
                {
                    lv_llBackground.Click -= PerformOpenCallServicePage;
                    lv_llBackground.Click += PerformOpenCallServicePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_COMPOST)
                {
                    lv_llBackground.Click -= PerformOpenCompostPage;
                    lv_llBackground.Click += PerformOpenCompostPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_SEGNALATIONS)
                {
                    lv_llBackground.Click -= PerformOpenSegnalationsPage;
                    lv_llBackground.Click += PerformOpenSegnalationsPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_MY_ACTIVE_CONTRACTS)
                {
                    lv_llBackground.Click -= PerformOpenMyActiveContractsPage;
                    lv_llBackground.Click += PerformOpenMyActiveContractsPage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_BOOKINGGARBAGE)
                {
                    lv_llBackground.Click -= PerformOpenBookingGarbagePage;
                    lv_llBackground.Click += PerformOpenBookingGarbagePage;
                }
                else if (iButtonType == Core_2.ParamsInfo.PK_BUTTONTYPE_GAMES)
                {
                    lv_llBackground.Click -= PerformOpenGamesPage;
                    lv_llBackground.Click += PerformOpenGamesPage;
                }
            }
        }
    }
}

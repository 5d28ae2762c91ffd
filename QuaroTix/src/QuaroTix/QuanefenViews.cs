/*
 * Android screens for a signed-in user: a home screen that loads the user's profile, invoice
 * count, points, statistics and a server-chosen set of shortcut buttons, plus list screens for
 * tools for rent and active contracts. Each activity keeps a Task field that starts as an empty
 * task, and chains every server call onto it with ContinueWith, so requests run one after another
 * off the UI thread. Each call goes through FrontController.Instance.Execute with a command code,
 * then switches back with RunOnUiThread to dismiss the AndHUD overlay and act on the response
 * status. Connection errors go to PerformConnectionLost, and most other failures go to
 * ShowErrorDialog. The two list screens share a first-load rule: the first non-empty reply builds
 * the backing list and adapter, later replies append to it, and m_bNoMoreElem ends paging. The
 * home buttons and the bills link open the other screens, passing intent extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Core_2;
using RestSharp.Deserializers;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using Java.Lang;
using Android.Text;
using Java.Interop;
using Android.Views.InputMethods;
using Com.OneSignal;
using Android.Net;
using Android.OS.Storage;
using AndroidHUD;
using Plugin.CurrentActivity;
using Android.Hardware;
using Plugin.Permissions;
using Android.Text.Method;


namespace QuaroTix
{
    // QuanefenHomeActivity
    [ActivityAttribute(Label = "@string/app_name", Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuanefenHomeActivity : QuanefenGenericActivity
    {
        TextView m_txtNameComplete;
        TextView m_txtCF;
        TextView m_txtAddress;
        TextView m_txtBillsCount;
        TextView m_txtPoints;
        TextView m_txtTitleLabel;
        TextView m_txtBtnBillsList;
        LinearLayout m_llStats;
        /// <summary>
        /// Hidden from OnCreate until a successful home reply fills the screen, so a not-found or
        /// failed load leaves the content area blank.
        /// </summary>
        LinearLayout m_llMain;
        LinearLayout m_llNoBills;
        LinearLayout m_llBills;
        RelativeLayout m_rlPoints;
        ImageView m_imgLogo;
        /// <summary>
        /// Tail of the request chain; each new call replaces it with its ContinueWith result so the
        /// next request waits for this one.
        /// </summary>
        Task m_tTask;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Tablets get the _T layout, so every id looked up below must exist in both layout
            // variants.
            if (!Quanefen_ScreenUtility.IsTablet(this))
                SetContentView(Resource.Layout.QuanefenHomeLayout);
            else
                SetContentView(Resource.Layout.QuanefenHomeLayout_T);

            SupportActionBar.Title = Resources.GetString(Resource.String.QuanefenHome);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // An already-finished no-op task, so the first ContinueWith has something to chain
            // onto and runs at once on a pool thread.
            m_tTask = Task.Factory.StartNew(delegate { });

            m_txtNameComplete = FindViewById<TextView>(Resource.Id.txtNameComplete);
            m_txtCF = FindViewById<TextView>(Resource.Id.txtCF);
            m_txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
            m_txtBillsCount = FindViewById<TextView>(Resource.Id.txtBillsCount);
            m_txtPoints = FindViewById<TextView>(Resource.Id.txtPoints);
            m_txtTitleLabel = FindViewById<TextView>(Resource.Id.txtTitleLabel);
            m_txtBtnBillsList = FindViewById<TextView>(Resource.Id.txtBtnBillsList);

            m_llStats = FindViewById<LinearLayout>(Resource.Id.llStats);
            m_llMain = FindViewById<LinearLayout>(Resource.Id.llMain);
            m_llNoBills = FindViewById<LinearLayout>(Resource.Id.llNoBills);
            m_llBills = FindViewById<LinearLayout>(Resource.Id.llBills);
            m_rlPoints = FindViewById<RelativeLayout>(Resource.Id.rlPoints);
            m_imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);

            TextView lblPoint = FindViewById<TextView>(Resource.Id.lblPoint);
            TextView lblUserPoint = FindViewById<TextView>(Resource.Id.lblUserPoint);

            // One Roboto Light typeface from the app assets is shared by the points number and its
            // two labels.
            Typeface font = Typeface.CreateFromAsset(Assets, "fonts/Roboto-Light.ttf");
            m_txtPoints.Typeface = font;
            lblPoint.Typeface = font;
            lblUserPoint.Typeface = font;

            m_llMain.Visibility = ViewStates.Invisible;

            m_imgLogo.Click += (object s, EventArgs e) =>
            {
                // An implicit ACTION_VIEW intent on the configured site address; the system picks
                // the app that opens it.
                Android.Net.Uri webpage = Android.Net.Uri.Parse(NetworkRequestStaticConfig.URL_QUANEFENWEBSITE);
                Intent intent = new Intent(Intent.ActionView, webpage);
                StartActivity(intent);
            };

            GC.Collect();

            // Started here only after every view is looked up and m_llMain is hidden, because the
            // reply handler writes into those fields.
            GetAndFillInformations();

            // Static flag on QuanefenActivity; the logout path sets it back to false before
            // logging out.
            QuanefenActivity.m_bMustCloseOnBack = true;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The main menu supplies mnuLogoutItem, which OnOptionsItemSelected handles.
            MenuInflater.Inflate(Resource.Menu.main, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (AnalyticsStaticConfig.QUANEFEN_HOME_PAGE_ENABLED)
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_HOME_PAGE);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The action bar's up arrow just closes this screen.
                case Android.Resource.Id.Home:
                    Finish();
                    return true;

                case Resource.Id.mnuLogoutItem:
                    {
                        // Only the confirm callback clears the flag and logs out; cancelling the
                        // dialog changes nothing.
                        ConfirmDialog.ShowConfirmCancelAlertDialog(this,
                            "",
                            Resources.GetString(Resource.String.LogoutMessageQuestion),
                            delegate (object s, DialogClickEventArgs e)
                            {
                                QuanefenActivity.m_bMustCloseOnBack = false;
                                PerformLogout();
                            }
                        );

                        return true;
                    }

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Any result for this request code triggers logout, whatever resultCode holds.
            if (requestCode == ParamsInfo.PK_DIALOGOPENED)
                PerformLogout();
        }

        void PerformLogout()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black);
            // Chained after any pending request, so a logout tapped during the home load waits for
            // that load to finish.
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                ResponseResult rr = FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_LOGOUT, null);
                RunOnUiThread(delegate
                {
                    AndHUD.Shared.Dismiss(this);

                    // Only a successful logout closes the screen; any other status just removes
                    // the HUD and leaves the user here with no message.
                    if (rr.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                        Finish();
                });
            });
        }



        protected override void GetAndFillInformations()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // Execute returns the base ResponseResult; the home-information command has to
                // yield the bills subtype for this cast to work.
                BillsInformationsResponseResult rr = (BillsInformationsResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_HOMEINFORMATION, null);
                RunOnUiThread(delegate
                {
                    AndHUD.Shared.Dismiss(this);

                   
                                    // A not-found status is deliberately silent: the HUD is gone
                                    // but m_llMain stays invisible.
                                    if (rr.Status == ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR)
                                        PerformConnectionLost();
                                    else if (rr.Status == ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR)
                                    {
                        
                                    }
                                    else if (rr.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                                    {
                                        // invoices arrives as a string, so int.Parse turns it into
                                        // the count; for example "3" shows the bills panel and "0"
                                        // shows the no-bills panel.
                                        if (int.Parse(rr.data.invoices) > 0)
                                        { 
                                            m_llNoBills.Visibility = ViewStates.Gone;
                                            m_llBills.Visibility = ViewStates.Visible;
                                        }
                                        else
                                        {
                                            m_llNoBills.Visibility = ViewStates.Visible;
                                            m_llBills.Visibility = ViewStates.Gone;
                                        }

                                        // A false payments flag hides the bills panel even when
                                        // the invoice count is above zero.
                                        if (!rr.data.buttons.payments)
                                        {
                                            m_llBills.Visibility = ViewStates.Gone;
                                        }

                                        m_txtBillsCount.Text = rr.data.invoices;
                                        m_txtNameComplete.Text = rr.data.user.name;
                                        m_txtCF.Text = rr.data.user.fiscal_code;
                                        // Address and town are joined with one space, for example
                                        // "Via Roma 1" and "Milano" give "Via Roma 1 Milano".
                                        m_txtAddress.Text = rr.data.user.address + " " + rr.data.user.town;
                                        m_txtPoints.Text = rr.data.points;
                                        m_txtTitleLabel.Text = rr.data.statistics.title;
                                        // The TextSize setter works in sp, so every reply first
                                        // resets the number to 46 sp before the range checks below
                                        // may shrink it.
                                        m_txtPoints.TextSize = 46;
                                        int points = int.Parse(rr.data.points);
                                        // Longer numbers get smaller text: 850 keeps 46 sp, 1500
                                        // gets 36, 42000 gets 26 and 2000000 gets 16.
                                        if (points > 999 && points < 9999)
                                        {
                                            m_txtPoints.SetTextSize(Android.Util.ComplexUnitType.Sp, 36);
                                        }
                                        else if (points > 9999 && points < 999999)
                                        {
                                            m_txtPoints.SetTextSize(Android.Util.ComplexUnitType.Sp, 26);
                                        }
                                        else if (points > 999999)
                                        {
                                            m_txtPoints.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                                        }

                                        // Hidden while the rows are built, and shown again below
                                        // only if at least one row exists.
                                        m_llStats.Visibility = ViewStates.Gone;
                                        int iCount = 0;
                                        // One inflated row is added to m_llStats for each
                                        // statistic, in the order the server sends them.
                                        foreach (StatsInfo si in rr.data.statistics.rows)
                                        {
                                            View vi = null;
                                            if (!Quanefen_ScreenUtility.IsTablet(this))
                                            {
                                                vi = LayoutInflater.Inflate(Resource.Layout.QuanefenStatsViewVsecond, null);
                                            }
                                            else
                                            {
                                                vi = LayoutInflater.Inflate(Resource.Layout.QuanefenStatsViewVsecond_T, null);
                                            
                                            }


                                        // The row is attached first, then its number and label are
                                        // found inside the row itself rather than in the activity.
                                        m_llStats.AddView(vi);
                                            TextView number = vi.FindViewById<TextView>(Resource.Id.txtCount);
                                            TextView text = vi.FindViewById<TextView>(Resource.Id.lblCount);

                                            number.Text = si.value;
                                            text.Text = si.desc;

                                            // The backgrounds follow the row position: with four
                                            // rows, the first gets the first drawable, the second
                                            // gets the second, and the third and fourth both get
                                            // the third.
                                            if (iCount == 0)
                                            {
                                                number.SetBackgroundResource(Resource.Drawable.home_stats_first1);
                                            }
                                            else if (iCount == 1)
                                            {
                                                number.SetBackgroundResource(Resource.Drawable.home_stats_second1);
                                            }
                                            else
                                            {
                                                number.SetBackgroundResource(Resource.Drawable.home_stats_third1);
                                            }


                                            iCount++;
                                        }

                                        // LINQ Count() is used, so this check works whatever
                                        // enumerable type rows has.
                                        if (rr.data.statistics.rows.Count() > 0)
                                            m_llStats.Visibility = ViewStates.Visible;

                                        FillHomeButtons(rr.data.buttons);


                                        // The bills link gets a click handler only when there are
                                        // invoices, and it opens the payment list with the
                                        // PAYPARTIAL type, while the payment button opens it with
                                        // PAYDONE.
                                        if (int.Parse(rr.data.invoices) > 0)
                                        {
                                            m_txtBtnBillsList.Click += (object s, EventArgs e) =>
                                            {
                                                Intent intent = new Intent(this, typeof(QuanefenPaymentDoneListActivity));
                                                intent.PutExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE, ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL);
                                                StartActivity(intent);
                                            };
                                        }


                                        // The content is revealed only here, after every field
                                        // above has been filled.
                                        m_llMain.Visibility = ViewStates.Visible;

                                        // show_points decides whether the points box takes space
                                        // at all, since Gone removes it from the layout.
                                        if (rr.data.show_points)
                                        {
                                            m_rlPoints.Visibility = ViewStates.Visible;
                                        }
                                        else
                                        {
                                            m_rlPoints.Visibility = ViewStates.Gone;
                                        }


                                        // Aggiorno la anagrafica del tariffario
                                        InformationData iii = new InformationData();
                                        // Separate first and last names are stored here, while the
                                        // screen shows the single name field.
                                        iii.AddParam(ParamsInfo.PK_CONFIG_WINTARIF_NAME, rr.data.user.FirstName);
                                        iii.AddParam(ParamsInfo.PK_CONFIG_WINTARIF_SURNAME, rr.data.user.LastName);
                                        iii.AddParam(ParamsInfo.PK_CONFIG_WINTARIF_ADRESS, rr.data.user.address);
                                        iii.AddParam(ParamsInfo.PK_CONFIG_WINTARIF_TOWNNAME, rr.data.user.town);

                                        // This runs on the UI thread inside the callback, and its
                                        // result is not checked.
                                        FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, iii);
                                    }
                                    else
                                    {
                                        // Any status other than connection error, not-found or
                                        // success ends here.
                                        ShowErrorDialog();
                                    }
                                });
            });
        }

        /// <summary>
        /// Lays out the server's button list into six fixed slots: it hides them all, then fills
        /// one slot per list entry in order.
        /// </summary>
        private void FillHomeButtons(ButtonsHomeStatus iButtonHomeStatus)
        {
            LinearLayout llButton1 = FindViewById<LinearLayout>(Resource.Id.llButton1);
            LinearLayout llButton2 = FindViewById<LinearLayout>(Resource.Id.llButton2);
            LinearLayout llButton3 = FindViewById<LinearLayout>(Resource.Id.llButton3);
            LinearLayout llButton4 = FindViewById<LinearLayout>(Resource.Id.llButton4);
            LinearLayout llButton5 = FindViewById<LinearLayout>(Resource.Id.llButton5);
            LinearLayout llButton6 = FindViewById<LinearLayout>(Resource.Id.llButton6);
            LinearLayout llEmpty = FindViewById<LinearLayout>(Resource.Id.llEmpty);

            // Invisible, not Gone, so unused slots keep their space and the grid does not shift.
            llButton1.Visibility = ViewStates.Invisible;
            llButton2.Visibility = ViewStates.Invisible;
            llButton3.Visibility = ViewStates.Invisible;
            llButton4.Visibility = ViewStates.Invisible;
            llButton5.Visibility = ViewStates.Invisible;
            llButton6.Visibility = ViewStates.Invisible;
            // With three buttons or fewer, the spacer row llEmpty is removed from the layout.
            if (iButtonHomeStatus.ButtonsList.Count <= 3)
                llEmpty.Visibility = ViewStates.Gone;

            int iButtonNum = 0;
            // The slot index advances for every entry, including unknown types; for example,
            // payment, an unknown code and tools fill slots 1 and 3 and leave slot 2 invisible.
            foreach (int iButtonType in iButtonHomeStatus.ButtonsList)
            {
                // Each known type brings its own label, background drawable and icon; the payment
                // and tools backgrounds differ from the others.
                if (iButtonType == ParamsInfo.PK_BUTTONTYPE_PAYMENT)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.homePayment), Resource.Drawable.button_soft_bg, Resource.Drawable.home_button_payment_azzurro);
                }
                else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_TOOLS)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.homeTools), Resource.Drawable.button_soft_bg_right, Resource.Drawable.home_button_tool);
                }
                else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_DOORTODOOR)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.homedoortodoor), Resource.Drawable.button_soft_bg_empty, Resource.Drawable.home_button_door);
                }
                else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_ECOISLAND)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.homePlatfomrs), Resource.Drawable.button_soft_bg_right, Resource.Drawable.home_button_platform);
                }
                else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_DISTRIBUTOR)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.homedistributors), Resource.Drawable.button_soft_bg_empty, Resource.Drawable.home_button_distribut);
                }
                else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_CHANGE_PASSWORD)
                {
                    ActiveAndShowButton(iButtonNum, iButtonType, Resources.GetString(Resource.String.ChangePassword), Resource.Drawable.button_soft_bg_third, Resource.Drawable.cambia_pwd);
                }

                iButtonNum++;
            }
        }

        /// <summary>
        /// Maps the slot index 0 to 5 onto the matching view ids, fills that slot and wires its
        /// click to the screen for the button type; the index must stay within 0 to 5, since no
        /// other value sets the views.
        /// </summary>
        private void ActiveAndShowButton(int iButtonNum, int iButtonType, string iButtonText, int iDrawableBackground, int iDrawableSrc)
        {
            TextView txtBtn = null;
            ImageView imBtn = null;
            LinearLayout llBtn = null;

            if (iButtonNum == 0)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn1);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn1);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton1);
            }
            else if (iButtonNum == 1)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn2);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn2);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton2);
            }
            else if (iButtonNum == 2)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn3);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn3);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton3);
            }
            else if (iButtonNum == 3)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn4);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn4);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton4);
            }
            else if (iButtonNum == 4)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn5);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn5);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton5);
            }
            else if (iButtonNum == 5)
            {
                txtBtn = FindViewById<TextView>(Resource.Id.txtBtn6);
                imBtn = FindViewById<ImageView>(Resource.Id.imgBtn6);
                llBtn = FindViewById<LinearLayout>(Resource.Id.llButton6);
            }

            // The slot becomes visible only here, undoing the Invisible state set by
            // FillHomeButtons.
            llBtn.Visibility = ViewStates.Visible;
            txtBtn.Text = iButtonText;
            imBtn.SetBackgroundResource(iDrawableBackground);
            imBtn.SetImageResource(iDrawableSrc);
            // The payment button opens the payment list with the PAYDONE type; the other types
            // open their own activity with no extras.
            if (iButtonType == ParamsInfo.PK_BUTTONTYPE_PAYMENT)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(QuanefenPaymentDoneListActivity));
                    intent.PutExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE, ParamsInfo.PK_PAYMENT_ACTIVITY_PAYDONE);
                    StartActivity(intent);
                };
            }
            else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_TOOLS)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(QuanefenToolsRentListActivity));
                    StartActivity(intent);
                };
            }
            else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_DOORTODOOR)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(QuanefenGarbageListActivity));
                    StartActivity(intent);
                };
            }
            else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_ECOISLAND)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(QuanefenEcoIslandListActivity));
                    StartActivity(intent);
                };
            }
            else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_DISTRIBUTOR)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(MelvorixAutoDistributorListActivity));
                    StartActivity(intent);
                };
            }
            else if (iButtonType == ParamsInfo.PK_BUTTONTYPE_CHANGE_PASSWORD)
            {
                llBtn.Click += (object s, EventArgs e) =>
                {
                    Intent intent = new Intent(this, typeof(QuanefenChangePasswordActivity));
                    StartActivity(intent);
                };
            }
        }
    }

    // QuanefenToolsRentListActivity
    [ActivityAttribute(Label = "@string/app_name", Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuanefenToolsRentListActivity : QuanefenGenericListActivity<ToolForRentInformation>
    {
        /// <summary>
        /// Request chain tail, used the same way as on the home screen.
        /// </summary>
        Task m_tTask;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A non-null bundle means the activity is being recreated, so app state is rebuilt
            // from it before anything else runs.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            SupportActionBar.Title = Resources.GetString(Resource.String.QuanefenToolsRent);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // An empty starting task for the request chain.
            m_tTask = Task.Factory.StartNew(() => { });

            // Unlike the contracts screen, OnCreate does not start the load directly; it calls
            // CheckContractMustSelect instead.
            CheckContractMustSelect();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (AnalyticsStaticConfig.QUANEFEN_TOOLS_ENABLED)
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_TOOLS);
        }

        protected override void GetAndFillInformations()
        {
            // A toast-style HUD, unlike the blocking progress overlay used on the home screen.
            AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.loading), MaskType.Black, null, false);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                InformationData iid = new InformationData();

                // m_iPageCount, a field of the generic list base, goes to the server as a string
                // to choose the page.
                iid.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());

                ToolsForRentResponseResult rr = (ToolsForRentResponseResult)FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_TOOLSFORRENTINFO, iid);

                RunOnUiThread(delegate
                {
                    AndHUD.Shared.Dismiss(this);

                    if (rr.Status == ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR)
                        PerformConnectionLost();
                    else if (rr.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                    {
                        // m_bFirstTime decides between building the list and appending to it.
                        if (m_bFirstTime)
                        {
                            // An empty first reply shows the empty view and keeps m_bFirstTime
                            // true, so the next successful reply still takes the build path.
                            if (rr.IsEmpty)
                                SetListEmptyView();
                            else
                            {
                                m_bFirstTime = false;
                                // The list's layout again, in case an empty page replaced it.
                                InitUIContent();

                                // A fresh list is made here, and the adapter wraps this same
                                // instance, so later AddRange calls show up after
                                // NotifyDataSetChanged.
                                m_lListInformation = new List<ToolForRentInformation>();
                                m_lListInformation.AddRange(rr.data.tools);

                                m_baBaseAdapter = new QuanefenToolsForRentListAdapter(this, m_lListInformation);
                                m_lListView.Adapter = m_baBaseAdapter;
                            }
                        }
                        else
                        {
                            // Later pages are appended to the list the adapter already holds.
                            m_lListInformation.AddRange(rr.data.tools);
                           
                        }

                        // A page with zero tools ends paging; for example, pages of 20, 20, then 0
                        // set m_bNoMoreElem only on the third reply.
                        if (rr.data.tools.Count == 0)
                        {
                            m_bNoMoreElem = true;
                        }

                        // The null-conditional call covers an empty first reply, when no adapter
                        // has been created yet.
                        m_baBaseAdapter?.NotifyDataSetChanged();
                    }
                    else
                        ShowErrorDialog();
                });
            });
        }


     
    }

    [ActivityAttribute(Label = "@string/app_name", Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuanefenActiveContractsActivity : QuanefenGenericListActivity<ActiveContractInformation>
    {
        /// <summary>
        /// Request chain tail for the contracts load.
        /// </summary>
        Task m_tTask;

        /// <summary>
        /// The extra key picked in OnCreate decides which screen a tapped contract opens.
        /// </summary>
        string m_sActivityToOpenKey;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            // This base-class flag is cleared for this screen before anything loads.
            m_bSelectContractActive = false;

            SupportActionBar.Title = Resources.GetString(Resource.String.QuanefenChoiceContract);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            m_tTask = Task.Factory.StartNew(() => { });

            // Read from the launching intent; it may be null if the extra is absent, and then a
            // tap opens nothing.
            m_sActivityToOpenKey = this.Intent.GetStringExtra(ParamsInfo.PK_ACTIVITY_TO_OPEN);

            // Loaded straight away, unlike the tools screen.
            GetAndFillInformations();

            // The handler is attached after the load is only queued, so the list view exists
            // before the reply sets its adapter.
            m_lListView.ItemClick += OnListItemClick;
        }



        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Both branches pass the fixed contract id "1", whatever row was tapped; keys other
            // than the two shown do nothing.
            if (m_sActivityToOpenKey == ParamsInfo.PK_OPEN_RENTTOOLS)
            {
                Intent intent = new Intent(this, typeof(QuanefenToolsRentListActivity));
                intent.PutExtra(ParamsInfo.PK_CONTRACT_ID, "1");
                StartActivity(intent);
            }
            else if (m_sActivityToOpenKey == ParamsInfo.PK_OPEN_GARBAGES)
            {
                Intent intent = new Intent(this, typeof(QuanefenGarbageListActivity));
                intent.PutExtra(ParamsInfo.PK_CONTRACT_ID, "1");
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Loads the active contracts with the tools list's first-load rule; the one reply holds them
        /// all and ends the paging.
        /// </summary>
        protected override void GetAndFillInformations()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.loading), -1, MaskType.Black);
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // No parameters are sent, since this request takes no page.
                ActiveContractsListResponseResult rr = (ActiveContractsListResponseResult)FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_ACTIVECONTRACTS, null);

                RunOnUiThread(delegate
                {
                    AndHUD.Shared.Dismiss(this);

                    if (rr.Status == ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR)
                        PerformConnectionLost();
                    else if (rr.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                    {
                        // Same first-load rule as the tools list: an empty first reply shows the
                        // empty view and keeps m_bFirstTime set.
                        if (m_bFirstTime)
                        {
                            if (rr.IsEmpty)
                                SetListEmptyView();
                            else
                            {
                                m_bFirstTime = false;

                                // A new list, wrapped by the adapter below, so appends made later
                                // stay visible to it.
                                m_lListInformation = new List<ActiveContractInformation>();
                                m_lListInformation.AddRange(rr.data.contracts);

                                m_baBaseAdapter = new QuanefenActiveContractsListAdapter(this, m_lListInformation);
                                m_lListView.Adapter = m_baBaseAdapter;
                            }
                        }
                        else
                        {
                            // Reached only if a load runs again after the first non-empty one.
                            m_lListInformation.AddRange(rr.data.contracts);

                        }

                        // The request has no page: one reply holds all the contracts, so no further page is asked for.
                        m_bNoMoreElem = true;

                        // The adapter is null here when the first reply was empty.
                        m_baBaseAdapter?.NotifyDataSetChanged();
                    }
                    else
                        ShowErrorDialog();
                });
            });
        }
    }


    /// <summary>
    /// Deriving from Java.Lang.Object lets an instance be stored where Android needs a Java object,
    /// such as a view's tag, to keep the row's descriptor, address, check image and tappable area
    /// together.
    /// </summary>
    public class ItemActiveContractHolder : Java.Lang.Object
    {
        public TextView Descr;

        public TextView Address;

        public ImageView ImgCheck;

        public LinearLayout ClickableArea;
    }
}

/*
 * Base activity for the AppCompat screens. It chains every backend command on a single task and
 * hands the result back on the UI thread, where it is routed by status. Success goes to the
 * subclass through PerformRequestResult. A connection error opens the connection-lost screen, and
 * returning from it repeats the last stored command and arguments. Other failures show a dialog
 * that closes the activity, and every non-success also reaches PerformErrorRequestResult. The
 * class also offers a shared action-bar setup, an optional search view whose text changes and
 * submissions go to virtual hooks, and an eco advice helper that is released on destroy.
 */
using System;
using System.Threading.Tasks;
using Android.OS;

using Android.App;
using Android.Content;

using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;
using Android.Runtime;
using Android.Content.PM;

using Android.Preferences;
using Android.Graphics;
using AndroidHUD;
using Android.Text;

namespace QuaroTix
{
    [Activity (Label = "@string/app_name", 
               Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent",
               ScreenOrientation = ScreenOrientation.Portrait)]
    public abstract class SLAppCompatActivity : AppCompatActivity
    {
        /// <summary>
        /// Last command and arguments sent, kept so the same request can be repeated after the
        /// connection-lost screen returns.
        /// </summary>
        protected Core_2.CommandType.COMMANDREQUEST m_CommandRequest;

        protected Core_2.InformationData m_InfoData;

        /// <summary>
        /// Tail of the request chain; each new request is appended to it, so requests run one after
        /// another in call order.
        /// </summary>
        protected Task m_RequestTask;

		protected EcoAdviceHelper m_EcoHelper;

        protected AndroidX.AppCompat.Widget.SearchView m_SearchView;

        /// <summary>
        /// Subclasses set this before the options menu is built to get the search view.
        /// </summary>
        protected bool m_ActiveSearchView;

        protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

            // App state is restored only when the activity is recreated from saved state, and
            // before anything else in OnCreate runs.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            // Starts the chain with a no-op task, so the first GetAndFillInformations has
            // something to continue from.
            m_RequestTask = Task.Factory.StartNew(() => {});
        }

        /// <summary>
        /// Hiding the bar does not skip the later steps, so the title, up button and navigation
        /// mode are still set on a hidden bar; iMode defaults to 0 and is passed on as its integer
        /// value.
        /// </summary>
        protected void SetHeader(string iTitle, bool iActionBarEnabled, bool iDisplayHomeAsUpEnabled, ActionBarNavigationMode iMode = 0)
        {
            SupportActionBar.Title = iTitle;
            SupportActionBar.SetDisplayHomeAsUpEnabled(iDisplayHomeAsUpEnabled);

            if (!iActionBarEnabled)
            {
                SupportActionBar.Hide();
            }

            SupportActionBar.NavigationMode = ((int)iMode);
        }

		/// <summary>
		/// Called on the UI thread, only for RS_SUCCESS results.
		/// </summary>
		protected abstract void PerformRequestResult(Core_2.ResponseResult iResponseResult);

		/// <summary>
		/// Called on the UI thread for every other status, after the dialog or connection-lost
		/// handling in GetAndFillInformations.
		/// </summary>
		protected abstract void PerformErrorRequestResult(Core_2.ResponseResult iResponseResult);

        protected void InitEcoHelper()
        {
			RelativeLayout lMainLayout;
			// Requires the current layout to contain relativeLayout2, so call this after
			// SetContentView.
			lMainLayout = FindViewById<RelativeLayout> (Resource.Id.relativeLayout2);

			m_EcoHelper = new EcoAdviceHelper (this);
			m_EcoHelper.OnCreate (lMainLayout);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (m_ActiveSearchView)
            {
                // Nothing is inflated when search is off; the base call at the end runs either
                // way.
                MenuInflater.Inflate(Resource.Menu.SearchMenu, menu);

                var item = AndroidX.Core.View.MenuItemCompat.GetActionView(menu.FindItem(Resource.Id.action_search));
                m_SearchView = Android.Runtime.Extensions.JavaCast<AndroidX.AppCompat.Widget.SearchView>(item);

                m_SearchView.QueryTextSubmit += (sender, args) =>
                {
                };

                // The view is expanded but left without focus, so the field shows at once without
                // taking focus.
                m_SearchView.Iconified = false;
                m_SearchView.ClearFocus();

                var searchManager = (SearchManager)GetSystemService(SearchService);

                if (null != m_SearchView)
                {
                    m_SearchView.SetSearchableInfo(searchManager.GetSearchableInfo(this.ComponentName));
                    m_SearchView.SetIconifiedByDefault(false);
                }

                // Each text change goes to OnSearchTextEntry and each submit goes to OnSearchDone;
                // both are no-ops unless a subclass overrides them.
                m_SearchView.QueryTextChange += (object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextChangeEventArgs e) =>
                {
                    this.OnSearchTextEntry(e.NewText);
                };
                m_SearchView.QueryTextSubmit += (object sender, AndroidX.AppCompat.Widget.SearchView.QueryTextSubmitEventArgs e) =>
                {
                    string lSearchInfo;
                    lSearchInfo = e.NewText;
                    this.OnSearchDone(lSearchInfo);
                };
            }

            return base.OnCreateOptionsMenu(menu);
        }

        protected virtual void OnSearchDone(string iTextSearch)
        {
        }

        protected virtual void OnSearchTextEntry(string iTextSearch)
        {
        }

        protected void GetAndFillInformations(Core_2.CommandType.COMMANDREQUEST iKeyRequest, Core_2.InformationData iArgs)
        {
            // Stored before the task runs, so OnActivityResult can replay the request even while
            // it is still pending.
            m_CommandRequest = iKeyRequest;
            m_InfoData = iArgs;

            // ContinueWith runs the command only after the previous request's task has finished,
            // whatever that task's outcome.
            m_RequestTask = m_RequestTask.ContinueWith((Task t) => 
            {
                Core_2.ResponseResult lResult;
                // Execute runs inside the continuation, and its result is then handled on the UI
                // thread.
                lResult = Core_2.FrontController.Instance.Execute(iKeyRequest, iArgs);

                this.RunOnUiThread(
                    () => 
                    {
                        // Example: RS_CONNECTION_ERROR opens the connection-lost screen here and
                        // then also reaches PerformErrorRequestResult below.
                        switch (lResult.Status)
                        {
                            // Caso connessione persa
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                this.PerformConnectionLost();
                                break;

                            // Caso dato non trovato
                            case Core_2.ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                                
                                // The dialog's only button finishes the activity, so a missing
                                // item closes this screen.
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, 
                                                                                  "", 
                                                                                  this.Resources.GetString(Resource.String.errmsg_cancellabledata),
                                                                                  i_Button1Handler: (object s, DialogClickEventArgs e) =>
                                    {
                                        this.Finish();
                                    });

                                break;

                            default:
                                // Reached for any status not matched above; only RS_SUCCESS is
                                // passed to the subclass, and every other status shows the same
                                // closing dialog.
                                if (lResult.Status == Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                                {
                                    this.PerformRequestResult(lResult);
                                }
                                else
                                {
                                    Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, 
                                                                                      "", 
                                                                                      this.Resources.GetString(Resource.String.errmsg_cancellabledata),
                                                                                      i_Button1Handler: (object s, DialogClickEventArgs e) =>
                                        {
                                            this.Finish();
                                        });
                                }
                                break;
                        }

                        // Runs after the switch, so the error callback follows the dialog or
                        // connection-lost screen already started.
                        if (lResult.Status != Core_2.ResponseResult.RESPONDSTATUS.RS_SUCCESS)
                        {
                            this.PerformErrorRequestResult(lResult);
                        }
                        
                    }
                );
            });
        }

        protected void ShowErrorDialogTimable(string iText)
        {
            // Toast with a black mask that disappears after three seconds.
            AndHUD.Shared.ShowToast(this, iText, MaskType.Black, TimeSpan.FromSeconds(3));
        }

        protected void PerformConnectionLost()
        {
            // Opened for result with PK_CONNECTION_LOST as the request code; OnActivityResult uses
            // that code to retry.
            this.StartActivityForResult (typeof(QuanefenConnectionLostActivity), Core_2.ParamsInfo.PK_CONNECTION_LOST);
        }

        /// <summary>
        /// Eventi click menu
        /// </summary>
        /// <param name="item">Item.</param>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Tasto indietro in alto a SX
                case Android.Resource.Id.Home:
                    
                    // Home is the up arrow enabled through SetHeader; pressing it closes this
                    // screen.
                    this.Finish();
                    
                    return true;

                default:
                    
                    return base.OnOptionsItemSelected(item);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The result code is not checked, so returning from that screen in any way repeats the
            // stored command.
            if (requestCode == Core_2.ParamsInfo.PK_CONNECTION_LOST)
            {
                this.GetAndFillInformations (m_CommandRequest, m_InfoData);
            }
        }

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			// Null when InitEcoHelper was never called.
			if (m_EcoHelper != null) {
                m_EcoHelper.OnDestroyView();
			}
		}
    }
}

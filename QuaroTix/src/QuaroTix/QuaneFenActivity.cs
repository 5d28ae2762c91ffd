/*
 * Runs the login screen: a username, a password and a city picked from a separate list, plus links
 * to registration and credential recovery. Login requests run on a background task chain through
 * FrontController. The response status then drives navigation or error labels on the UI thread. If
 * FrontController reports a user already logged in, the form stays hidden while an automatic login
 * runs. A successful login sets the static close flag, so the screen finishes itself the next time
 * it resumes. When started with the must-login extra, it returns Ok to its caller instead of
 * opening the home screen.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Graphics;

using Core;
using Core_2;
using FrontController = Core_2.FrontController;
using AndroidHUD;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = false)]
    public class QuanefenActivity : QuanefenGenericActivity
    {
        EditText m_txtUsername;
        EditText m_txtPassword;
        TextView m_txtCity;
        
        TextView m_txtUsernameError;
        TextView m_txtPasswordError;
        TextView m_txtCityError;

        TextView m_txtUserNameForgot;
        TextView m_txtPassForgot;
        TextView m_txtBtnRegister;
        Button m_btnAccess;
        ImageView m_imgBtnBack;
        RelativeLayout m_rlMain;

        /// <summary>
        /// City ID from the last Ok result of the city list. It is null until a city is chosen.
        /// </summary>
        string m_sSelectedCityID;
        /// <summary>
        /// Tail of the login task chain. Each login is appended to it, so requests run one at a
        /// time.
        /// </summary>
        Task m_tTask;
        /// <summary>
        /// True when started for a login pop-up. Success then returns a result instead of opening
        /// the home screen.
        /// </summary>
        bool m_bPopUpLogin;

        /// <summary>
        /// Static, so it outlives this instance. A successful login sets it, OnResume checks it,
        /// and OnCreate clears it.
        /// </summary>
        public static bool m_bMustCloseOnBack;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            m_bPopUpLogin = Intent.GetBooleanExtra(ParamsInfo.PK_MUSTLOGIN, false);

            if (!Quanefen_ScreenUtility.IsTablet(this))
                SetContentView(Resource.Layout.quanefenLayout);
            else
                SetContentView(Resource.Layout.quanefenLayoutTablet);

            // Starts the chain with an empty task, so PerformAccessLogin always has a task to call
            // ContinueWith on.
            m_tTask = Task.Factory.StartNew(() =>
            {

            });

            SupportActionBar.Hide();

            m_txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            m_txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            m_txtCity = FindViewById<TextView>(Resource.Id.txtCity);
            m_txtBtnRegister = FindViewById<TextView>(Resource.Id.TxtSectionRegister);
            m_txtPassForgot = FindViewById<TextView>(Resource.Id.TxtSectionErrorPassword);
            m_txtUserNameForgot = FindViewById<TextView>(Resource.Id.TxtSectionErrorUserName);

            m_txtUsernameError = FindViewById<TextView>(Resource.Id.TxtSectionUsernameError);
            m_txtPasswordError = FindViewById<TextView>(Resource.Id.TxtSectionPasswordError);
            m_txtCityError = FindViewById<TextView>(Resource.Id.TxtSectionCityError);

            m_btnAccess = FindViewById<Button>(Resource.Id.BtnAccess);

            m_imgBtnBack = FindViewById<ImageView>(Resource.Id.imgBtnBack);

            m_rlMain = FindViewById<RelativeLayout>(Resource.Id.RelativeMainContainer);

            // Runs after m_rlMain is found, because CheckIfAutoLogin hides or shows it.
            CheckIfAutoLogin();

            #region setting touch events

            m_btnAccess.Click += (b, e) => 
            { 
                //get the data from UI and perform login
                m_txtUsernameError.Visibility = ViewStates.Invisible;
                m_txtPasswordError.Visibility = ViewStates.Invisible;
                m_txtCityError.Visibility = ViewStates.Invisible;

                PerformAccessLogin(false); 
            };

            m_imgBtnBack.Click += (b, e) => { this.OnBackPressed(); };

            m_txtBtnRegister.Click += (b, e) => 
            {
                var intent = new Intent(this, typeof(QuanefenRegistrationActivity));
                this.StartActivity(intent);
            };

            m_txtPassForgot.Click += (b, e) =>
            {
                var intent = new Intent(this, typeof(QuanefenRecoverPasswordActivity));
                this.StartActivity(intent);
            };

            m_txtUserNameForgot.Click += (b, e) =>
            {
                var intent = new Intent(this, typeof(QuanefenRecoverUsernameActivity));
                this.StartActivity(intent);
            };

            #endregion

            m_txtUsernameError.Visibility = ViewStates.Invisible;
            m_txtPasswordError.Visibility = ViewStates.Invisible;
            m_txtCityError.Visibility = ViewStates.Invisible;


            m_bMustCloseOnBack = false;

            m_txtCity.Click += (b, e) => { PerformCityChoose(); };
        }

        /// <summary>
        /// Called from OnCreate and again after unrecognised activity results. Either an automatic
        /// login starts or the form is shown.
        /// </summary>
        private void CheckIfAutoLogin()
        {
            if (FrontController.Instance.IsUserLoggedInQuanefen())
            {
                //If it is auto login, we dont display the controls until we have a response for the user
                m_rlMain.Visibility = ViewStates.Invisible;

                PerformAccessLogin(true);
            }
            else
            {
                m_rlMain.Visibility = ViewStates.Visible;
            }
                        
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A city chosen in QuanefenCityListActivity arrives here. Its ID is kept for the next
            // login, and the city text turns black.
            if (requestCode == (int)ParamsInfo.PK_CHOOSE_CITY)
            {
                if (resultCode == Result.Ok)
                {
                    string cityID = data.GetStringExtra(ParamsInfo.PK_USERCITYID);
                    string cityName = data.GetStringExtra(ParamsInfo.PK_USERCITYNAME);

                    m_txtCity.Text = cityName;
                    m_sSelectedCityID = cityID;
                    m_txtCity.SetTextColor(Color.Black);
                }
            }
            else
            {
                // Any other request code re-runs the login check, which may start an automatic
                // login.
                if (requestCode == (int)ParamsInfo.PK_DIALOGOPENED)
                {
                    this.Finish();
                }
                else
                {
                    CheckIfAutoLogin();
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // A successful login sets this flag, so coming back here later closes this screen.
            if(m_bMustCloseOnBack)
            {
                this.Finish();
            }
            else if(FrontController.Instance.IsUserLoggedInQuanefen())
            {
                m_rlMain.Visibility = ViewStates.Visible;
            }
            else
            {
                m_rlMain.Visibility = ViewStates.Visible;
            }
            
            // Page tracking runs only when the static analytics switch is on.
            if (AnalyticsStaticConfig.QUANEFEN_LOGIN_ENABLED) 
            { 
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_LOGIN); 
            }
        }

        /// <summary>
        /// The base class's data step does nothing on this screen.
        /// </summary>
        protected override void GetAndFillInformations()
        {
        }

        private void PerformAccessLogin(bool iAutoLogin)
        {
            // The HUD covers the screen until the response handler dismisses it on the UI thread.
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.performingoperation), -1, MaskType.Black, null, null, true, null, null, null);

            // ContinueWith runs this login after the previous request ends, whatever its outcome,
            // on a worker thread. The blocking Execute call therefore does not freeze the UI.
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                //get the info from login
                InformationData inData = new InformationData();
                inData.AddParam(ParamsInfo.PK_AUTOLOGIN, iAutoLogin);

                // An automatic login sends only the flag. A manual login adds the field values and
                // the chosen city ID, which may still be null.
                if (!iAutoLogin)
                {
                    inData.AddParam(ParamsInfo.PK_USERNAME, m_txtUsername.Text);
                    inData.AddParam(ParamsInfo.PK_USERPASSWORD, m_txtPassword.Text);
                    inData.AddParam(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
                }

                ResponseResult rr = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_LOGIN, inData);

                // Views may only be changed on the main thread, so all handling of the result is
                // sent back there.
                RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this);

                    switch (rr.Status)
                    { 
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            // On success the home screen is told to reload, and this screen will
                            // close when it next resumes.
                            HomeMainActivity.ForceReload = true;

                            m_bMustCloseOnBack = true;

                            if (!m_bPopUpLogin)
                                StartActivity(typeof(QuanefenHomeActivity));
                            else
                            {
                                // In pop-up mode the caller receives Ok and this screen finishes.
                                // The intent only carries the result.
                                var intent = new Intent(this, typeof(QuanefenPaymentDetailActivity));
                                SetResult(Result.Ok, intent);
                                Finish();
                            }

                        break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            PerformConnectionLost();
                        break;

                        case ResponseResult.RESPONDSTATUS.RS_ERROR_MUSTFILLTEXT:
                            // The toast shows for three seconds, then each empty field gets its
                            // own error label.
                            AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.loginmissinginformation), MaskType.Black, new TimeSpan(0, 0, 3));
                            if (String.IsNullOrEmpty(m_txtPassword.Text))
                            {
                                m_txtPasswordError.Visibility = ViewStates.Visible;
                                m_txtPasswordError.Text = Resources.GetString(Resource.String.loginmissinginformation);
                            }
    

                            if (String.IsNullOrEmpty(m_txtUsername.Text))
                            {
                                m_txtUsernameError.Visibility = ViewStates.Visible;
                                m_txtUsernameError.Text = Resources.GetString(Resource.String.loginmissinginformation);
                            }

                            if (String.IsNullOrEmpty(m_txtCity.Text))
                            {
                                m_txtCityError.Visibility = ViewStates.Visible;
                                m_txtCityError.Text = Resources.GetString(Resource.String.loginmissinginformation);
                            }

                            // The cases that show error labels also make the form visible, because
                            // an automatic login may have hidden it.
                            m_rlMain.Visibility = ViewStates.Visible;

                            break;

                        // An unknown user and a wrong password share one message under the
                        // username field.
                        case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                        case ResponseResult.RESPONDSTATUS.RS_AUTHENTICATION_ERROR:

                            m_txtUsernameError.Visibility = ViewStates.Visible;
                            m_txtUsernameError.Text = Resources.GetString(Resource.String.apilogin_invalidlogin); 
                            m_rlMain.Visibility = ViewStates.Visible;

                            break;
                        default:
                            m_rlMain.Visibility = ViewStates.Visible;
                            //other errors
                            Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.datemessage_unsuccessfulrun), (s, e) =>
                                {
                                    return;
                                });

                        break;
                    }
                });
            });
        }

        private void PerformCityChoose()
        {
            // The current city ID is passed along. The choice comes back in OnActivityResult under
            // PK_CHOOSE_CITY.
            var searchIntent = new Intent(this, typeof(QuanefenCityListActivity));
            searchIntent.PutExtra(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
            this.StartActivityForResult(searchIntent, (int)ParamsInfo.PK_CHOOSE_CITY);
        }
    }
}

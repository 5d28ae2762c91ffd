/*
 * Runs the sign-up screen. It gathers an ID code, username, password with confirmation, email,
 * fiscal code and a city picked on the city-list screen, then sends them in one request through
 * the front controller. The returned status is turned into a dialog, the connection-lost routine
 * or per-field error labels. Requests are chained on m_tTask, so they run off the UI thread one at
 * a time, and each result is posted back with RunOnUiThread. OnActivityResult keeps the picked
 * city ID in m_sSelectedCityID. A successful sign-up clears a flag on QuanefenActivity before the
 * screen closes.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using Core_2;
using AndroidHUD;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class QuanefenRegistrationActivity : QuanefenGenericActivity
    {
        /// <summary>
        /// Input fields are typed as TextView. Only their Text is read, so this works whichever
        /// TextView subclass the layout uses.
        /// </summary>
        private TextView m_txtID;
        private TextView m_txtUsername;
        private TextView m_txtPassword;
        private TextView m_txtPasswordConfirm;
        private TextView m_txtEmail;
        private TextView m_txtCity;
        private TextView m_txtFiscalCode;
        /// <summary>
        /// One error label per input. Each is hidden in OnCreate and again before every request,
        /// and is shown only while handling an input-error response.
        /// </summary>
        private TextView m_txtID_Error;
        private TextView m_txtUsername_Error;
        private TextView m_txtPassword_Error;
        private TextView m_txtPasswordConfirm_Error;
        private TextView m_txtEmail_Error;
        private TextView m_txtCity_Error;
        private TextView m_txtFiscalCode_Error;
        private TextView m_txtTermsAndConditions;
        /// <summary>
        /// The sign-up button (regSignUpBtn). Each tap starts a registration request.
        /// </summary>
        private Button m_btnLogin;
        private ImageView m_imgBtnBack;
        /// <summary>
        /// City ID from the city list. It is null until a city is chosen, is sent as is, and is
        /// passed back to the list as the current selection.
        /// </summary>
        private string m_sSelectedCityID;
        /// <summary>
        /// Tail of the request chain. It starts as an empty, finished task, and each continuation
        /// replaces it, so repeated taps queue requests in order instead of running them at the
        /// same time.
        /// </summary>
        private Task m_tTask;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A non-null bundle means the activity is being recreated, so app-wide state is
            // restored from it before the layout is set.
            if (null != savedInstanceState)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }
            // Tablets get a separate layout. Both must contain every view ID looked up below;
            // otherwise FindViewById returns null and the later Visibility and Click lines throw.
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView(Resource.Layout.RegistrationView);
            }
            else
            {
                SetContentView(Resource.Layout.TabletRegistrationView);
            }
            SupportActionBar.Hide();
            // An empty task that finishes at once, giving PerformRegistration something to chain
            // onto on its first call.
            m_tTask = Task.Factory.StartNew(() =>
            {
                return;
            });

            m_txtID = FindViewById<TextView>(Resource.Id.regIDValue);
            m_txtUsername = FindViewById<TextView>(Resource.Id.regUserValue);
            m_txtPassword = FindViewById<TextView>(Resource.Id.regPasswordValue);
            m_txtPasswordConfirm = FindViewById<TextView>(Resource.Id.regPasswordConfirmValue);
            m_txtEmail = FindViewById<TextView>(Resource.Id.regEmailValue);
            m_txtCity = FindViewById<TextView>(Resource.Id.regCityValue);
            m_txtFiscalCode = FindViewById<TextView>(Resource.Id.regFiscalCodeValue);            

            m_txtID_Error = FindViewById<TextView>(Resource.Id.regIDError);
            m_txtUsername_Error = FindViewById<TextView>(Resource.Id.regUserError);
            m_txtPassword_Error = FindViewById<TextView>(Resource.Id.regPasswordError);
            m_txtPasswordConfirm_Error = FindViewById<TextView>(Resource.Id.regPasswordConfirmError);
            m_txtEmail_Error = FindViewById<TextView>(Resource.Id.regEmailError);
            m_txtCity_Error = FindViewById<TextView>(Resource.Id.regCityError);
            m_txtFiscalCode_Error = FindViewById<TextView>(Resource.Id.regFiscalCodeError);

            m_txtTermsAndConditions = FindViewById<TextView>(Resource.Id.regTermsAndConditions);

            m_btnLogin = FindViewById<Button>(Resource.Id.regSignUpBtn);

            m_imgBtnBack = FindViewById<ImageView>(Resource.Id.imgBtnBack);

            // All error labels start hidden.
            m_txtID_Error.Visibility = ViewStates.Invisible;
            m_txtUsername_Error.Visibility = ViewStates.Invisible;
            m_txtPassword_Error.Visibility = ViewStates.Invisible;
            m_txtPasswordConfirm_Error.Visibility = ViewStates.Invisible;
            m_txtEmail_Error.Visibility = ViewStates.Invisible;
            m_txtCity_Error.Visibility = ViewStates.Invisible;
            m_txtFiscalCode_Error.Visibility = ViewStates.Invisible;

            m_imgBtnBack.Click += delegate
            {
                Finish();
            };
            m_btnLogin.Click += delegate
            {
                PerformRegistration();
            };
            m_txtCity.Click += delegate
            {
                PerformCityChoose();
            };
            // Started with plain StartActivity, so no result comes back and nothing here reacts
            // when the user returns from the web view.
            m_txtTermsAndConditions.Click += delegate
            {
                Intent intent = new Intent(this, typeof(WebViewFragmentActivity));
                intent.PutExtra(WebViewFragmentActivity.TYPE_INTENT_KEY, 0);
                StartActivity(intent);
            };
        }

        protected override void GetAndFillInformations()
        {

        }

        /// <summary>
        /// Opens the city list with the current ID. The chosen city arrives in OnActivityResult
        /// under PK_CHOOSE_CITY.
        /// </summary>
        private void PerformCityChoose()
        {
            Intent intent = new Intent(this, typeof(QuanefenCityListActivity));
            intent.PutExtra(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
            StartActivityForResult(intent, ParamsInfo.PK_CHOOSE_CITY);
        }

        /// <summary>
        /// Handles screens started for a result. A city pick stores the ID and shows the name.
        /// PK_DIALOGOPENED closes this screen whatever the result code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == ParamsInfo.PK_CHOOSE_CITY)
            {
                // data is read only on Ok. A cancelled pick keeps the earlier city name and ID.
                if ((int)resultCode == (int)Result.Ok)
                {
                    string sCityID = data.GetStringExtra(ParamsInfo.PK_USERCITYID);
                    string sCityName = data.GetStringExtra(ParamsInfo.PK_USERCITYNAME);
                    m_txtCity.Text = sCityName;
                    this.m_sSelectedCityID = sCityID;
                    m_txtCity.SetTextColor(Android.Graphics.Color.Black);
                }
            }
            else if (requestCode == ParamsInfo.PK_DIALOGOPENED)
            {
                Finish();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (AnalyticsStaticConfig.QUANEFEN_SIGNUP_ENABLED == true)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_SIGNUP);
            }
        }

        /// <summary>
        /// The wait indicator is shown before the request is queued and dismissed on the UI thread
        /// as the first step of handling any response.
        /// </summary>
        private void PerformRegistration()
        {
            AndroidHUD.AndHUD.Shared.Show(this, Resources.GetString(Resource.String.genericWaiting), -1, MaskType.Clear);

            // Clears the labels here, on the UI thread and before queueing, so no stale errors
            // show while the request waits.
            m_txtID_Error.Visibility = ViewStates.Invisible;
            m_txtUsername_Error.Visibility = ViewStates.Invisible;
            m_txtPassword_Error.Visibility = ViewStates.Invisible;
            m_txtPasswordConfirm_Error.Visibility = ViewStates.Invisible;
            m_txtCity_Error.Visibility = ViewStates.Invisible;
            m_txtFiscalCode_Error.Visibility = ViewStates.Invisible;
            m_txtEmail_Error.Visibility = ViewStates.Invisible;

            // Runs only after the previous request has finished. The field values are read when
            // this continuation runs, not when the button was tapped.
            m_tTask = m_tTask.ContinueWith(t =>
            {

                InformationData data = new InformationData();
                data.AddParam(ParamsInfo.PK_USERIDCODE, m_txtID.Text);
                data.AddParam(ParamsInfo.PK_USERNAME, m_txtUsername.Text);
                data.AddParam(ParamsInfo.PK_USERPASSWORD, m_txtPassword.Text);
                data.AddParam(ParamsInfo.PK_USERPASSWORDCONFIRM, m_txtPasswordConfirm.Text);
                data.AddParam(ParamsInfo.PK_USEREMAIL, m_txtEmail.Text);
                // The city is sent by its ID, not by its shown name. The ID is null if no city was
                // picked.
                data.AddParam(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
                data.AddParam(ParamsInfo.PK_USERFISCALCODE, m_txtFiscalCode.Text);
                // Blocking call on the background thread. The cast requires the command to return
                // a registration response, or it throws.
                RegistrationResponseResult rr = (RegistrationResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_REGISTRATION, data);

                // Views, toasts and dialogs must be touched on the UI thread, so all handling of
                // rr is posted there.
                RunOnUiThread(() =>
                {
                    AndroidHUD.AndHUD.Shared.Dismiss(this);
                    switch (rr.Status)
                    {
                        // Success is the only status that leaves the screen, and only after the
                        // user confirms the dialog.
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegComplete), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                    // Clears the flag on QuanefenActivity before going back, so
                                    // that screen does not close itself on back after a sign-up.
                                    QuanefenActivity.m_bMustCloseOnBack = false;
                                    Finish();
                                });
                                break;
                            }
                        // Each server-side rejection below shows its own message. The empty
                        // handlers leave the user on the form to fix the data.
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_GENERIC_ERROR:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegGenericError), delegate(System.Object s, DialogClickEventArgs e) { });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_USERNAME_EXISTS:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegAlreadyExists), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_ID_CONSUMER_NOT_FOUND:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegIDNotFound), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_ID_CONSUMER_TOWN_MISMATCH:
                            {

                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegIDnotMatchCity), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_COD_FISC_ID_CONSUMER_MISMATCH:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgRegIDnotMatchFiscalCode), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_REGISTRATION_ALREADY_DONE:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.regMsgForgerySuspect), delegate(System.Object s, DialogClickEventArgs e)
                                {

                                });
                                break;
                            }
                        // Connection errors and generic errors both go to the inherited
                        // connection-lost routine.
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                        case ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR:
                            {
                                PerformConnectionLost();
                                break;
                            }
                        // Shows a toast, then sets the labels in two passes. The emptiness checks
                        // only toggle visibility and set no text, so an empty field shows whatever
                        // text its label last held. The server flags that follow then override the
                        // result for email, username, password, password confirmation and fiscal
                        // code. The ID and city labels depend only on emptiness.
                        case ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR:
                            {
                                AndroidHUD.AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.regMsgInsertCorrectData), MaskType.Clear, TimeSpan.FromSeconds(3));

                               if (String.IsNullOrEmpty(m_txtID.Text))
                                    m_txtID_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtID_Error.Visibility = ViewStates.Invisible;

                                if (String.IsNullOrEmpty(m_txtUsername.Text))
                                    m_txtUsername_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtUsername_Error.Visibility = ViewStates.Invisible;
                                if (String.IsNullOrEmpty(m_txtPassword.Text))
                                    m_txtPassword_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtPassword_Error.Visibility = ViewStates.Invisible;

                                if (String.IsNullOrEmpty(m_txtPasswordConfirm.Text))
                                    m_txtPasswordConfirm_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtPasswordConfirm_Error.Visibility = ViewStates.Invisible;

                                if (String.IsNullOrEmpty(m_txtEmail.Text))
                                    m_txtEmail_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtEmail_Error.Visibility = ViewStates.Invisible;

                                // The city is judged by the shown text, not by m_sSelectedCityID.
                                if (String.IsNullOrEmpty(m_txtCity.Text))
                                    m_txtCity_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtCity_Error.Visibility = ViewStates.Invisible;

                                if (String.IsNullOrEmpty(m_txtFiscalCode.Text))
                                    m_txtFiscalCode_Error.Visibility = ViewStates.Visible;
                                else
                                    m_txtFiscalCode_Error.Visibility = ViewStates.Invisible;

                                // Overrides the emptiness result. An empty email with email_ok
                                // true ends with its label hidden.
                                if (rr.email_ok == false)
                                {
                                    m_txtEmail_Error.Visibility = ViewStates.Visible;
                                    m_txtEmail_Error.Text = Resources.GetString(Resource.String.regMsgWrongEmail);
                                }
                                else
                                    m_txtEmail_Error.Visibility = ViewStates.Invisible;

                                // When username_ok is false, the label is always shown, but its
                                // text changes only if the local check reports a bad word, too
                                // long or too short. If it reports anything else, the label keeps
                                // its previous text. CheckUsername runs again for each branch it
                                // reaches.
                                if (rr.username_ok == false)
                                {
                                    m_txtUsername_Error.Visibility = ViewStates.Visible;
                                    if (InputChecker.CheckUsername(m_txtUsername.Text) == InputChecker.USERNAME.HAS_BADWORD)
                                    {
                                        m_txtUsername_Error.Text = Resources.GetString(Resource.String.regMsgUsernameBadword);
                                    }
                                    else if (InputChecker.CheckUsername(m_txtUsername.Text) == InputChecker.USERNAME.TOO_LONG)
                                    {
                                        m_txtUsername_Error.Text = Resources.GetString(Resource.String.regMsgUsernameTooLong);
                                    }
                                    else if (InputChecker.CheckUsername(m_txtUsername.Text) == InputChecker.USERNAME.TOO_SHORT)
                                    {
                                        m_txtUsername_Error.Text = Resources.GetString(Resource.String.regMsgUsernameTooShort);
                                    }
                                }
                                else
                                    m_txtUsername_Error.Visibility = ViewStates.Invisible;

                                // Overrides the emptiness check for the password.
                                if (rr.password_ok == false)
                                {
                                    m_txtPassword_Error.Visibility = ViewStates.Visible;
                                    m_txtPassword_Error.Text = Resources.GetString(Resource.String.regMsgWrongPassFormat);
                                }
                                else
                                    m_txtPassword_Error.Visibility = ViewStates.Invisible;

                                // A mismatch also shows the password label but does not change its
                                // text. For example, password_ok true with password_match_ok false
                                // first hides the password label, then shows it again with its
                                // earlier text, while the confirm label shows the wrong-password
                                // message.
                                if (rr.password_match_ok == false)
                                {
                                    m_txtPassword_Error.Visibility = ViewStates.Visible;
                                    m_txtPasswordConfirm_Error.Visibility = ViewStates.Visible;
                                    m_txtPasswordConfirm_Error.Text = Resources.GetString(Resource.String.regMsgWrongPassword);
                                }
                                else
                                    m_txtPasswordConfirm_Error.Visibility = ViewStates.Invisible;

                                // Overrides the emptiness result for the fiscal code.
                                if (rr.fiscalcode_ok == false)
                                {
                                    m_txtFiscalCode_Error.Visibility = ViewStates.Visible;
                                    m_txtFiscalCode_Error.Text = Resources.GetString(Resource.String.regMsgWrongFiscalCode);
                                }
                                else
                                    m_txtFiscalCode_Error.Visibility = ViewStates.Invisible;
                                break;
                            }
                        // Any status not listed above falls back to the missing-data dialog, and
                        // the screen stays open.
                        default:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.complete_data_missing), delegate(System.Object s, DialogClickEventArgs e) { });
                                break;
                            }
                    }
                });
            });
        }
    }
}

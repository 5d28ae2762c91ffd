/*
 * Runs the password-recovery screen. It collects a username, an email and a city picked on the
 * city-list screen, sends them as one request through the front controller, and reacts to the
 * status that comes back. Each send is chained onto m_tTask, so requests run off the UI thread one
 * after another. Each result is posted back to the UI thread, which dismisses the wait indicator
 * and then shows a dialog, runs the connection-lost routine or marks the fields that need fixing.
 * The city ID exists only in m_sSelectedCityID, which OnActivityResult sets when the city list
 * returns a choice.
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
using AndroidHUD;
using Core_2;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon="@drawable/trasparent")]
    public class QuanefenRecoverPasswordActivity : QuanefenGenericActivity
    {
        private EditText m_txtUsername;
        private TextView m_txtUsername_Error;
        private TextView m_txtCity;
        private TextView m_txtCityError;
        private EditText m_txtEmail;
        private TextView m_txtEmail_Error;
        private Button m_btnSend;
        private ImageView m_imgBtnBack;
        /// <summary>
        /// Tail of the request chain. OnCreate starts it as an empty, already finished task, and
        /// each send replaces it with a new continuation. A second tap on Send therefore waits for
        /// the first request to finish instead of running beside it.
        /// </summary>
        private Task m_tTask;
        /// <summary>
        /// City ID returned by the city list. It is null until a city is picked, is sent as is with
        /// the request, and is passed back to the city list as the current selection.
        /// </summary>
        private string m_sSelectedCityID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A non-null bundle means the activity is being recreated, so app-wide state is
            // rebuilt from the bundle before the layout is set up.
            if (null != savedInstanceState)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }
            SetContentView(Resource.Layout.RecoverPasswordView);
            // Tablets get their own layout. Both layouts must define every view ID looked up
            // below; otherwise FindViewById returns null and the Visibility assignments that
            // follow throw.
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView(Resource.Layout.RecoverPasswordView);
            }
            else
            {
                SetContentView(Resource.Layout.TabletRecoverPasswordView);
            }
            SupportActionBar.Hide();
            // An empty task that finishes at once, so PerformSendPasswordRecovery always has
            // something to chain onto, even for the first send.
            m_tTask = Task.Factory.StartNew(() =>
            {
                return;
            });

            m_txtUsername = FindViewById<EditText>(Resource.Id.regUserValue);
            m_txtUsername_Error = FindViewById<TextView>(Resource.Id.regUserError);
            m_txtEmail = FindViewById<EditText>(Resource.Id.regEmailValue);
            m_txtEmail_Error = FindViewById<TextView>(Resource.Id.regEmailError);
            m_btnSend = FindViewById<Button>(Resource.Id.buttonSendRP);

            m_imgBtnBack = FindViewById<ImageView>(Resource.Id.imgBtnBack);
            m_txtCity = FindViewById<TextView>(Resource.Id.regCityValue);

            m_txtCityError = FindViewById<TextView>(Resource.Id.regCityError);

            // Error labels start hidden. Only an input-error response makes any of them visible.
            m_txtEmail_Error.Visibility = ViewStates.Invisible;
            m_txtUsername_Error.Visibility = ViewStates.Invisible;
            m_txtCityError.Visibility = ViewStates.Invisible;



            m_imgBtnBack.Click += delegate
            {
                Finish();
            };
            // Clears every error label before a new attempt, so messages from the previous
            // response do not stay on screen while the next request is in flight.
            m_btnSend.Click += delegate
            {
                m_txtUsername_Error.Visibility = ViewStates.Invisible;
                m_txtEmail_Error.Visibility = ViewStates.Invisible;
                m_txtCityError.Visibility = ViewStates.Invisible;

                PerformSendPasswordRecovery();
            };
            m_txtCity.Click += delegate
            {
                PerformCityChoose();
            };
        }

        protected override void GetAndFillInformations()
        {

        }

        protected override void OnResume()
        {
            base.OnResume();
            if (AnalyticsStaticConfig.QUANEFEN_RESET_PASSWORD_ENABLED == true)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_RESET_PASSWORD);
            }
        }

        /// <summary>
        /// Handles screens started for a result. A city pick updates both the shown name and the
        /// stored ID. PK_DIALOGOPENED closes this screen whatever its result code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == ParamsInfo.PK_CHOOSE_CITY)
            {
                // data is read only on Ok. A cancelled pick leaves the previous city name and ID
                // untouched.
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

        private void PerformSendPasswordRecovery()
        {
            // Shown before the request is queued. It is dismissed on the UI thread as the first
            // step of handling the response, whatever the status turns out to be.
            AndroidHUD.AndHUD.Shared.Show(this, Resources.GetString(Resource.String.genericWaiting), -1, MaskType.Clear);
            // Runs only after any earlier send has finished. The field values are read when the
            // continuation runs, not at the moment Send was tapped.
            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData data = new InformationData();
                data.AddParam(ParamsInfo.PK_USERNAME, m_txtUsername.Text);
                data.AddParam(ParamsInfo.PK_USEREMAIL, m_txtEmail.Text);
                data.AddParam(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
                // Blocking call on the background thread. The result is cast to the recovery
                // response type, so the command must return that type or the cast throws.
                PasswordRecoveryResponseResult rr = (PasswordRecoveryResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_PASSWORDRECOVERY, data);

                // Views, toasts and dialogs must be touched on the UI thread, so all handling of
                // rr is posted there.
                RunOnUiThread(() =>
                {
                    AndroidHUD.AndHUD.Shared.Dismiss(this);
                    switch (rr.Status)
                    {
                        // Success is the only status that closes the screen, and only after the
                        // user confirms the dialog.
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.recMsgPasswordSent), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                    Finish();
                                });
                                break;
                            }
                        // The dialog handler is empty, so the user stays on the form to correct
                        // the data.
                        case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.recMsgErrorInPwdRecoveryNotExists), delegate(System.Object s, DialogClickEventArgs e)
                                {
                                });
                                break;
                            }
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            {                                
                                PerformConnectionLost();
                                break;
                            }
                        // Shows a toast and marks fields. The emptiness checks run first and the
                        // server flags after, so for username and email the flags decide the final
                        // state. For example, an empty email with email_ok true ends with its
                        // label hidden again. A filled username with username_ok false ends
                        // visible with the too-short text.
                        case ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR:
                            {
                                AndroidHUD.AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.regMsgInsertCorrectData), MaskType.Clear, TimeSpan.FromSeconds(3));

                                if (String.IsNullOrEmpty(m_txtUsername.Text))
                                {
                                    m_txtUsername_Error.Visibility = ViewStates.Visible;
                                    m_txtUsername_Error.Text = Resources.GetString(Resource.String.regMsgInsertEmailOrUsername);
                                }
                                else
                                    m_txtUsername_Error.Visibility = ViewStates.Invisible;

                                if (String.IsNullOrEmpty(m_txtEmail.Text))
                                {
                                    m_txtEmail_Error.Visibility = ViewStates.Visible;
                                    m_txtEmail_Error.Text = Resources.GetString(Resource.String.regMsgInsertEmailOrUsername);
                                }
                                else
                                    m_txtEmail_Error.Visibility = ViewStates.Invisible;

                                if (rr.email_ok == false)
                                {
                                    m_txtEmail_Error.Visibility = ViewStates.Visible;
                                    m_txtEmail_Error.Text = Resources.GetString(Resource.String.regMsgWrongEmail);
                                }
                                else
                                    m_txtEmail_Error.Visibility = ViewStates.Invisible;

                                if (rr.username_ok == false)
                                {
                                    
                                    m_txtUsername_Error.Visibility = ViewStates.Visible;
                                    m_txtUsername_Error.Text = Resources.GetString(Resource.String.regMsgUsernameTooShort);
                                }
                                else
                                    m_txtUsername_Error.Visibility = ViewStates.Invisible;

                                // The city is judged by the shown text, not by m_sSelectedCityID.
                                if (String.IsNullOrEmpty(m_txtCity.Text))
                                {
                                    this.m_txtCityError.Visibility = ViewStates.Visible;
                                    this.m_txtCityError.Text = Resources.GetString(Resource.String.profile_city_empty);
                                }
                                else
                                {
                                    this.m_txtCityError.Visibility = ViewStates.Invisible;
                                }
                                    

                                break;
                            }
                        // Any status not listed above, including generic errors, falls back to the
                        // missing-data dialog, and the screen stays open.
                        default:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString(Resource.String.complete_data_missing), delegate(System.Object s, DialogClickEventArgs e) { });
                                break;
                            }
                    }
                });
            });
        }

        /// <summary>
        /// Opens the city list with the current ID. Its answer comes back through OnActivityResult
        /// under PK_CHOOSE_CITY.
        /// </summary>
        private void PerformCityChoose()
        {
            Intent intent = new Intent(this, typeof(QuanefenCityListActivity));
            intent.PutExtra(ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
            StartActivityForResult(intent, ParamsInfo.PK_CHOOSE_CITY);
        }
    }
}

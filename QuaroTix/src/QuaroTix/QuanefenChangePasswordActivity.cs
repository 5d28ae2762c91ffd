/*
 * Changes the user's password, and holds the shared alert-dialog helpers used for short messages.
 * The activity picks a phone or tablet layout and sends the three field values through
 * FrontController on a background task. Back on the UI thread, it turns the response status into a
 * dialog, the connection-lost path or per-field error labels. Each send is chained onto m_tTask,
 * so requests run one after another in the order they were made. Quanefen_ConfirmDialogUtils
 * builds each AlertDialog on the calling thread and shows it through the activity's RunOnUiThread.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.Views;
using Android.Util;
using Android.OS;
using Android.Runtime;

using Core_2;
using Android.Preferences;
using static Android.Net.Http.SslCertificate;
using Android.Graphics;
using static Android.Renderscripts.Sampler;
using Android.Text;
using AndroidHUD;


namespace QuaroTix
{
    /// <summary>
    /// Portrait is fixed, so turning the device does not re-create the screen.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
    public class QuanefenChangePasswordActivity : QuanefenGenericActivity
    {

        /// <summary>
        /// Each input field pairs with the error label after it; the labels start hidden and are
        /// hidden again before every send.
        /// </summary>
        EditText m_txtOldPassword;

        TextView m_txtOldPassword_Error;

        EditText m_txtNewPassword;

        TextView m_txtNewPassword_Error;

        EditText m_txtNewPasswordConfirm;

        TextView m_txtNewPasswordConfirm_Error;

        Button m_btnSend;

        ImageView m_imgBtnBack;

        /// <summary>
        /// Tail of the background work chain; every send replaces it with a continuation of the
        /// previous tail.
        /// </summary>
        System.Threading.Tasks.Task m_tTask;


        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            // Both layouts must define the same view ids, because the lookups below do not branch
            // on the device type.
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView(Resource.Layout.edit_profile_change_password_phone);

            }
            else
            {
                SetContentView(Resource.Layout.edit_profile_change_password_tablet);
            }


            SupportActionBar.Hide();



            // Seeds the chain with an empty task so the first send has something to continue from.
            m_tTask = System.Threading.Tasks.Task.Factory.StartNew(() => { });


            m_txtOldPassword = FindViewById<EditText>(Resource.Id.editTextOldPasswordValue);

            m_txtOldPassword_Error = FindViewById<TextView>(Resource.Id.editTextOldPasswordError);


            m_txtNewPassword = FindViewById<EditText>(Resource.Id.editTextNewPasswordValue);

            m_txtNewPassword_Error = FindViewById<TextView>(Resource.Id.editTextNewPasswordError);


            m_txtNewPasswordConfirm = FindViewById<EditText>(Resource.Id.editTextNewPasswordConfirmValue);

            m_txtNewPasswordConfirm_Error = FindViewById<TextView>(Resource.Id.editTextNewPasswordConfirmError);


            m_btnSend = FindViewById<Button>(Resource.Id.buttonChangePasswordSend);


            m_imgBtnBack = FindViewById<ImageView>(Resource.Id.btnBackChangePassword);


            // Invisible rather than Gone, so each label keeps its space and the form does not
            // shift when an error appears.
            m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

            m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

            m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Invisible;


            // The back image closes the screen without sending anything.
            m_imgBtnBack.Click += (b, e) =>
            {
                Finish();

            };

            // Hiding every label first means that only errors from the new response are shown.
            m_btnSend.Click += (b, e) =>
            {


                m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

                m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

                m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Invisible;


                PerformSendPasswordRecovery();
            };

        }

        /// <summary>
        /// Nothing to load here: the form starts empty, and only PerformSendPasswordRecovery calls
        /// the server.
        /// </summary>
        protected override void GetAndFillInformations()
        {

        }


        /// <summary>
        /// Any result for the PK_DIALOGOPENED request closes this screen, whatever the result code
        /// is.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == ParamsInfo.PK_DIALOGOPENED)
            {
                Finish();
            }

        }

        /// <summary>
        /// Shows a blocking HUD and then queues the request on m_tTask. The HUD is dismissed in the
        /// UI callback before the status switch, so every status branch starts with it removed.
        /// </summary>
        void PerformSendPasswordRecovery()
        {

            AndHUD.Shared.Show(this, this.Resources.GetString(Resource.String.txt_loading), -1, MaskType.Black);


            m_tTask = m_tTask.ContinueWith((t) =>
            {


                // No local check runs before sending; emptiness is only examined after an
                // input-error response.
                InformationData l_idData = new InformationData();


                l_idData.AddParam(ParamsInfo.PK_USEROLDPASSWORD, m_txtOldPassword.Text);

                l_idData.AddParam(ParamsInfo.PK_USERNEWPASSWORD, m_txtNewPassword.Text);

                l_idData.AddParam(ParamsInfo.PK_USERNEWPASSWORDCONFIRM, m_txtNewPasswordConfirm.Text);

                // Execute returns its result directly inside the task, and the cast expects the
                // change-password command to return a ChangePasswordResponseResult.
                ChangePasswordResponseResult l_rsResult = (ChangePasswordResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_CHANGEPASSWORD, l_idData);


                // Views may only be touched on the UI thread, so all handling of the result is
                // posted there.
                RunOnUiThread(() =>
                {

                    AndHUD.Shared.Dismiss(this);

                    switch (l_rsResult.Status)
                    {


                        // Success shows a confirmation, and the screen closes once OK is pressed.
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            {
                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.txt_sent_ok), (s, e) =>
                                {

                                    Finish();


                                });

                            }
                            break;

                        // A not-found status is shown as a wrong old password, both on the field
                        // label and in a dialog with the same text.
                        case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
                            {
                                m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                m_txtOldPassword_Error.Text = this.Resources.GetString(Resource.String.txt_password_different);

                                Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.txt_password_different), (s, e) =>
                                {

                                });

                            }
                            break;


                        // Connection failures go to the inherited PerformConnectionLost without
                        // changing any field label.
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            {
                                PerformConnectionLost();
                            }
                            break;

                        // Input errors show a three-second toast, then mark the empty fields, then
                        // let the server flags rewrite the labels.
                        case ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR:
                            {

                                AndHUD.Shared.ShowToast(this, this.Resources.GetString(Resource.String.txt_some_field_not_good), MaskType.Black, new System.TimeSpan(0, 0, 3));


                                // The empty-field hints set here last only until the flag checks
                                // below. A passing password_match_ok, password_different_ok or
                                // oldpassword_ok sets the same label back to Invisible.
                                if (String.IsNullOrEmpty(m_txtOldPassword.Text))
                                {
                                    m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtOldPassword_Error.Text = this.Resources.GetString(Resource.String.txt_error_field_empty);
                                }
                                else
                                {
                                    m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

                                }

                                if (String.IsNullOrEmpty(m_txtNewPassword.Text))
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPassword_Error.Text = this.Resources.GetString(Resource.String.txt_error_field_empty);
                                }
                                else
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Invisible;

                                }

                                if (String.IsNullOrEmpty(m_txtNewPasswordConfirm.Text))
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPasswordConfirm_Error.Text = this.Resources.GetString(Resource.String.txt_error_field_empty);
                                }
                                else
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Invisible;

                                }


                                // The server flags are applied in this order, and a later flag for
                                // the same field wins, except that the hints of a confirmation that
                                // differs and of a new password equal to the old one are kept even
                                // when the confirmnewpassword_ok or newpassword_ok check below passes.
                                if (!l_rsResult.password_match_ok)
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPasswordConfirm_Error.Text = this.Resources.GetString(Resource.String.txt_password_confirm_different);
                                }
                                else
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Invisible;
                                }

                                // Example: the new password equals the old one, so
                                // password_different_ok is false and newpassword_ok is true. This
                                // branch shows txt_password_match_error. Below, the newpassword_ok
                                // test is skipped, and its else-if also fails, so nothing hides
                                // the label.
                                if (!l_rsResult.password_different_ok)
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPassword_Error.Text = this.Resources.GetString(Resource.String.txt_password_match_error);
                                }
                                else
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Invisible;
                                }

                                // This check always decides the old-password label last, replacing
                                // any empty-field hint set above.
                                if (!l_rsResult.oldpassword_ok)
                                {
                                    m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtOldPassword_Error.Text = this.Resources.GetString(Resource.String.txt_password_error);
                                }
                                else
                                {
                                    m_txtOldPassword_Error.Visibility = Android.Views.ViewStates.Invisible;
                                }

                                // If both newpassword_ok and password_different_ok fail, this
                                // branch runs last, and its txt_password_error text replaces the
                                // match error.
                                if (!l_rsResult.newpassword_ok)
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPassword_Error.Text = this.Resources.GetString(Resource.String.txt_password_error);
                                }
                                else if (l_rsResult.password_different_ok)
                                {
                                    m_txtNewPassword_Error.Visibility = Android.Views.ViewStates.Invisible;
                                }

                                // In the same way, a failed confirmnewpassword_ok replaces the
                                // mismatch text with txt_password_error, because it runs after the
                                // password_match_ok check.
                                if (!l_rsResult.confirmnewpassword_ok)
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Visible;

                                    m_txtNewPasswordConfirm_Error.Text = this.Resources.GetString(Resource.String.txt_password_error);
                                }
                                else if (l_rsResult.password_match_ok)
                                {
                                    m_txtNewPasswordConfirm_Error.Visibility = Android.Views.ViewStates.Invisible;
                                }

                            }
                            break;



                        // Any other status gets a generic error dialog, whose OK button only
                        // dismisses it.
                        default:
                            Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.txt_error_generic_action), (s, e) =>
                             {

                             });
                            break;

                    }


                });



            });
        }

    }

    /// <summary>
    /// Static helpers that build an AlertDialog on the calling thread and show it through the given
    /// activity's RunOnUiThread. The int overloads resolve string resources first, and every
    /// ShowSignupAlertDialog form ends in the six-argument string version.
    /// </summary>
    public static class Quanefen_ConfirmDialogUtils
    {

        /// <summary>
        /// Takes resource ids for the title and message; the button labels default to txt_button_ok
        /// and txt_button_cancel.
        /// </summary>
        public static void ShowSignupAlertDialog(Activity i_Context, int i_IdTitle, int i_IdMessage, EventHandler<DialogClickEventArgs> i_Handler)
        {

            Quanefen_ConfirmDialogUtils.ShowSignupAlertDialog(i_Context, i_Context.GetString(i_IdTitle), i_Context.GetString(i_IdMessage), i_Context.GetString(Resource.String.txt_button_ok), i_Context.GetString(Resource.String.txt_button_cancel), i_Handler);

        }

        public static void ShowSignupAlertDialog(Activity i_Context, int i_IdTitle, int i_IdMessage, int i_IdConfirm, int i_IdCancel, EventHandler<DialogClickEventArgs> i_Handler)
        {

            Quanefen_ConfirmDialogUtils.ShowSignupAlertDialog(i_Context, i_Context.GetString(i_IdTitle), i_Context.GetString(i_IdMessage), i_Context.GetString(i_IdConfirm), i_Context.GetString(i_IdCancel), i_Handler);

        }

        public static void ShowSignupAlertDialog(Activity i_Context, String i_Title, String i_Message, EventHandler<DialogClickEventArgs> i_Handler)
        {
            Quanefen_ConfirmDialogUtils.ShowSignupAlertDialog(i_Context, i_Title, i_Message, i_Context.GetString(Resource.String.txt_button_ok), i_Context.GetString(Resource.String.txt_button_cancel), i_Handler);

        }


        /// <summary>
        /// Builds the same dialog as the three-string ShowSignupAlertDialog overload: confirm runs
        /// the handler, and cancel takes no action.
        /// </summary>
        public static void ShowConfirmCancelAlertDialog(Activity i_Context, String i_Title, String i_Message, EventHandler<DialogClickEventArgs> i_Handler)
        {
            Quanefen_ConfirmDialogUtils.ShowSignupAlertDialog(i_Context, i_Title, i_Message, i_Context.GetString(Resource.String.txt_button_ok), i_Context.GetString(Resource.String.txt_button_cancel), i_Handler);

        }



        /// <summary>
        /// Alias of ShowConfirmOnlyDialog.
        /// </summary>
        public static void ShowConfirmOnlyAlertDialog(Activity i_Context, String i_Title, String i_Message, EventHandler<DialogClickEventArgs> i_Handler)
        {
            Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(i_Context, i_Title, i_Message, i_Handler);

        }


        /// <summary>
        /// Has one positive button with a fixed OK label that is not read from resources; the
        /// handler runs on click and the dialog then closes.
        /// </summary>
        public static void ShowConfirmOnlyDialog(Activity i_Context, String i_Title, String i_Message, EventHandler<DialogClickEventArgs> i_Button1Handler)
        {

            AlertDialog.Builder l_adAlert = new AlertDialog.Builder(i_Context);

            l_adAlert.SetTitle(i_Title);

            l_adAlert.SetMessage(i_Message);


            l_adAlert.SetPositiveButton("OK", i_Button1Handler);


            i_Context.RunOnUiThread(() =>
            {

                l_adAlert.Show();

            });

        }

        /// <summary>
        /// Has two buttons: the first is positive and the second is neutral, each with its own
        /// handler, and there is no negative button.
        /// </summary>
        public static void ShowConfirmAlertDialog(Activity i_Context, String i_Title, String i_Message, String i_button1Title, String i_button2Title, EventHandler<DialogClickEventArgs> i_Button1Handler, EventHandler<DialogClickEventArgs> i_Button2Handler)
        {

            AlertDialog.Builder l_adAlert = new AlertDialog.Builder(i_Context);

            l_adAlert.SetTitle(i_Title);

            l_adAlert.SetMessage(i_Message);


            l_adAlert.SetPositiveButton(i_button1Title, i_Button1Handler);


            l_adAlert.SetNeutralButton(i_button2Title, i_Button2Handler);


            i_Context.RunOnUiThread(() =>
            {

                l_adAlert.Show();

            });


        }

        /// <summary>
        /// The confirm button runs i_Handler; the cancel button has an empty handler, so pressing
        /// it only closes the dialog.
        /// </summary>
        public static void ShowSignupAlertDialog(Activity i_Context, String i_Title, String i_Message, String i_Confirm, String i_Cancel, EventHandler<DialogClickEventArgs> i_Handler)
        {

            AlertDialog.Builder l_adAlert = new AlertDialog.Builder(i_Context);

            l_adAlert.SetTitle(i_Title);

            l_adAlert.SetMessage(i_Message);


            l_adAlert.SetPositiveButton(i_Confirm, i_Handler);


            l_adAlert.SetNegativeButton(i_Cancel, (sender, e) =>
            {

            });


            i_Context.RunOnUiThread(() =>
            {

                l_adAlert.Show();

            });


        }

    }


}

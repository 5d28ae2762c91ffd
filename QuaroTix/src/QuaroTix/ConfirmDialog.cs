/*
 * Static helpers that build and show AlertDialogs from an Activity. The ShowSignupAlertDialog
 * overloads turn string resource ids, or the default accept and cancel labels, into strings and
 * all end in the five-string overload. That overload wires the caller's handler to the positive
 * button only. ShowConfirmAlertDialog instead takes two labels and two handlers. Show is always
 * posted through RunOnUiThread on the given activity.
 */
using System;
using System.Text;


using Android.App;
using Android.Content;
using Android.Widget;

namespace QuaroTix
{
    public static class ConfirmDialog
    {
        public static void ShowSignupAlertDialog(Activity i_Context, int i_IdTitle, int i_IdMessage, EventHandler<DialogClickEventArgs> i_Handler)
        {
            // Title and message ids are resolved with GetString; the button labels fall back to
            // the accept and cancel resources.
            ShowSignupAlertDialog(i_Context, i_Context.GetString(i_IdTitle), i_Context.GetString(i_IdMessage), i_Context.GetString(Resource.String.accept), i_Context.GetString(Resource.String.cancel), i_Handler);
        }

        public static void ShowSignupAlertDialog(Activity i_Context, int i_IdTitle, int i_IdMessage, int i_IdConfirm, int i_IdCancel, EventHandler<DialogClickEventArgs> i_Handler)
        {
            ShowSignupAlertDialog(i_Context, i_Context.GetString(i_IdTitle), i_Context.GetString(i_IdMessage), i_Context.GetString(i_IdConfirm), i_Context.GetString(i_IdCancel), i_Handler);
        }

        public static void ShowSignupAlertDialog(Activity i_Context, string i_Title, string i_Message, EventHandler<DialogClickEventArgs> i_Handler)
        {
            ShowSignupAlertDialog(i_Context, i_Title, i_Message, i_Context.GetString(Resource.String.accept), i_Context.GetString(Resource.String.cancel), i_Handler);
        }

        /// <summary>
        /// Builds the same dialog as the string overload of ShowSignupAlertDialog with default
        /// labels; only the method name differs.
        /// </summary>
        public static void ShowConfirmCancelAlertDialog(Activity i_Context, string i_Title, string i_Message, EventHandler<DialogClickEventArgs> i_Handler)
        {
            ShowSignupAlertDialog(i_Context, i_Title, i_Message, i_Context.GetString(Resource.String.accept), i_Context.GetString(Resource.String.cancel), i_Handler);
        }

        public static void ShowConfirmAlertDialog(Activity i_Context, string i_Title, string i_Message, string i_button1Title, string i_button2Title, EventHandler<DialogClickEventArgs> i_Button1Handler, EventHandler<DialogClickEventArgs> i_Button2Handler)
        {
            Android.App.AlertDialog.Builder nAlertDialog = new AlertDialog.Builder(i_Context);
            nAlertDialog.SetTitle(i_Title);
            nAlertDialog.SetMessage(i_Message);
            nAlertDialog.SetPositiveButton(i_button1Title, i_Button1Handler);
            // The second button is neutral rather than negative and gets its own handler, so both
            // buttons can run caller code.
            nAlertDialog.SetNeutralButton(i_button2Title, i_Button2Handler);

            i_Context.RunOnUiThread(() => nAlertDialog.Show());
        }

        public static void ShowSignupAlertDialog(Activity i_Context, string i_Title, string i_Message, string i_Confirm, string i_Cancel, EventHandler<DialogClickEventArgs> i_Handler)
        {
            Android.App.AlertDialog.Builder nAlertDialog = new AlertDialog.Builder(i_Context);
            nAlertDialog.SetTitle(i_Title);
            nAlertDialog.SetMessage(i_Message);
            nAlertDialog.SetPositiveButton(i_Confirm, i_Handler);
            // Empty delegate: cancel only dismisses the dialog and never calls the caller's
            // handler.
            nAlertDialog.SetNegativeButton(i_Cancel, delegate { });

            i_Context.RunOnUiThread(() => nAlertDialog.Show());
        }



    }
}

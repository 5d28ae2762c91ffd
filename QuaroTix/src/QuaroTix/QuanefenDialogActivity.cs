/*
 * Shows the message passed under PK_DIALOGMESSAGE in a dialog-themed activity, and closes with
 * Result.Ok when the main layout is tapped.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Core_2;
using Java.Util;


namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@android:style/Theme.Dialog", ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuanefenDialogActivity : QuanefenGenericActivity
    {
        TextView m_txtDialogMessage;

        LinearLayout m_llMain;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before SetContentView, or Android rejects the window feature.
            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.dialog_inapp_message);

            //find objects
            m_llMain = FindViewById<LinearLayout>(Resource.Id.main);

            m_txtDialogMessage = FindViewById<TextView>(Resource.Id.txtDialogMessage);

            String l_sMessage = Intent.GetStringExtra(ParamsInfo.PK_DIALOGMESSAGE);

            m_txtDialogMessage.Text = l_sMessage;

            // A tap anywhere on the main layout dismisses the dialog and reports Result.Ok to the
            // caller.
            m_llMain.Click += (b, e) =>
            {
                SetResult(Result.Ok);

                Finish();

            };

        }

        /// <summary>
        /// Nothing to load; the text comes from the launching intent.
        /// </summary>
        protected override void GetAndFillInformations()
        {

        }

    }


}

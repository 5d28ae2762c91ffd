/*
 * Shows a title-less dialog with a title and description set by the caller and two buttons. The
 * yes button opens the new wall item screen with the bulky flag set, and both buttons close the
 * dialog. SetDialogTitleDescription must be called before the view is built, because OnCreateView
 * copies the stored strings into the layout.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaroTix
{
    public class AddBulkyToWallOptionsDialog : DialogFragment
    {
        string m_sDescription;
        string m_sTitle;

        /// <summary>
        /// Stores the texts that OnCreateView shows. The argument order is description first, then
        /// title.
        /// </summary>
        public void SetDialogTitleDescription(string iDescription, string iTitle)
        {
            m_sDescription = iDescription;
            m_sTitle = iTitle;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The two strings live only in fields and are not saved into the bundle, so a
            // recreated instance closes itself instead of showing empty texts.
            if(savedInstanceState != null)
            {

                Dismiss();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.optionsAddPostDialog, container, false);

            Button btnYes = view.FindViewById<Button>(Resource.Id.optionsupdate_register_button);
            Button btnNo = view.FindViewById<Button>(Resource.Id.optionsupdate_later_button);

            // Window features have to be requested before the content is shown, so this runs while
            // the view is still being built.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);                                     

            view.FindViewById<TextView>(Resource.Id.optionsupdate_returning_text_title).Text = m_sTitle;
            view.FindViewById<TextView>(Resource.Id.dateserverexceptions_server_text).Text = m_sDescription;

            btnYes.SetText(Resource.String.view_option);
            btnNo.SetText(Resource.String.createpost_title);

            btnNo.Click += (sender, e) => { Dismiss(); };
            btnYes.Click += (sender, e) => { StartNewWallItemActivity(); Dismiss(); };

            return view;
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        private void StartNewWallItemActivity()
        {
            Intent newWallIntent = new Intent(Activity, typeof(WallNewItemActivity));
            // The boolean extra marks the new wall item screen as opened from this dialog.
            newWallIntent.PutExtra(WallNewItemActivity.FROM_BULKY_INTENT_KEY, true);
            StartActivity(newWallIntent);
        }
    }
}

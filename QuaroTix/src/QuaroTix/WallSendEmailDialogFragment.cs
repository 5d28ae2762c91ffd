/*
 * Lets the user type a message and send it to a reservation's buyer. The owner calls Setup with
 * the buyer's name and the reservation id before showing the dialog. The send button posts the
 * text through the wall manager on a background task chained onto m_DownloadTask, then reports the
 * outcome on the UI thread and closes the dialog only on success. The id, name and typed text
 * survive recreation through the saved-state bundle.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using static QuaroTix.ProgressHUD;

namespace QuaroTix
{
    public class WallSendEmailDialogFragment: DialogFragment
    {
        private static string NAME_BUNDLE_KEY = "sNAmeBKey";
        private static string ID_BUNDLE_KEY = "sIdBKey";
        private static string TEXT_BUNDLE_KEY = "sEmailBKey";

        private int m_Id;
        private string m_Name;
        private Task m_DownloadTask;
        private EditText m_EmailEditText;

        public WallSendEmailDialogFragment()
        {
            // A finished empty task gives the first send something to chain onto; later sends wait
            // for earlier ones.
            m_DownloadTask = Task.Factory.StartNew(() => { });
        }

        public void Setup(string i_Name, int i_Id)
        {
            m_Name = i_Name;
            m_Id = i_Id;
        }

        private void SendEmailAsync()
        {
            // Blank text is rejected with a toast before anything is queued.
            if (string.IsNullOrEmpty(m_EmailEditText.Text))
            {
                ProgressHUD.ShowToast(this.Activity, this.Activity.GetString(Resource.String.txt_res_email_blank));
                return;
            }

            ProgressHUD.Show(this.Activity, false);
            m_DownloadTask = m_DownloadTask.ContinueWith(t =>
            {
                // Runs on a pool thread after any earlier send has finished.
                var parser = Core.FrontController.Instance.m_WallManager.SendWallEmail(m_Id, m_EmailEditText.Text);

                var activity = Activity;
                // The fragment may have been detached while the request ran; with no activity
                // there is nowhere to show the result, so it is dropped.
                if (activity == null)
                    return;
                activity.RunOnUiThread(() =>
                {
                    // Checked again because the fragment can detach between posting this callback
                    // and its running.
                    if (Activity == null)
                        return;
                    ProgressHUD.Hide(this.Activity);
                    // Only success closes the dialog; after a connection or server error it stays
                    // open with the text, so the user can send again.
                    switch (parser.Status)
                    {
                        case Core.Parsed.RequestStatus.SUCCESS:
                            ProgressHUD.ShowSuccess(this.Activity, string.Format(Activity.GetString(Resource.String.txt_res_email_sent), this.m_Name));
                            Dismiss();
                            break;
                        case Core.Parsed.RequestStatus.NO_INTERNET_CONNECTION:
                            ConnectionErrorActivity.Show(this.Activity);
                            break;
                        default:
                            ErrorDialog.ShowServerErrorDialog(this.Activity);
                            break;
                    }
                });
            });
        }

        // Lyfecicle overrides


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // Build dialog interface
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.WallSendEmailDialogFragment, container, false);

            var cancelBtn = view.FindViewById<Button>(Resource.Id.btnCancelWallReservationSendEmailDialogFragment);
            var sendEmailBtn = view.FindViewById<Button>(Resource.Id.btnSendEmailWallReservationSendEmailDialogFragment);
            this.m_EmailEditText = view.FindViewById<EditText>(Resource.Id.emailEditTextWallReservationSendEmailDialogFragment);


            /* If we already have this information, obtain it from the savedInstanceState parameter. If not, 
            * use the default values. */
            if (savedInstanceState != null)
            {
                // Restores the values that Setup provided and the text typed before recreation.
                this.m_Id = savedInstanceState.GetInt(ID_BUNDLE_KEY);
                this.m_Name = savedInstanceState.GetString(NAME_BUNDLE_KEY);
                this.m_EmailEditText.Text = savedInstanceState.GetString(TEXT_BUNDLE_KEY);
            }

            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // The name label comes from a format string filled with the buyer's name, so m_Name
            // must already be set by Setup or the bundle.
            view.FindViewById<TextView>(Resource.Id.txtNameWallReservationOptionDialogFragment).Text = string.Format(this.Activity.GetString(Resource.String.txt_res_email_to), m_Name);

            sendEmailBtn.Click += ((sender, e) =>
            {
                SendEmailAsync();
            });

            cancelBtn.Click += ((sender, e) =>
            {
                Dismiss();
            });

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(ID_BUNDLE_KEY, m_Id);
            outState.PutString(NAME_BUNDLE_KEY, m_Name);
            // Keeps the typed text across recreation; m_EmailEditText is assigned in OnCreateView,
            // so this expects the view to have been built.
            outState.PutString(TEXT_BUNDLE_KEY, m_EmailEditText.Text);

            base.OnSaveInstanceState(outState);
        }
    }
}

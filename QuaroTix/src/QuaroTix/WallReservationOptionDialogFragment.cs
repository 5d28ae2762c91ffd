/*
 * Shows the options for one reservation: the buyer's name, a button to email the buyer and a
 * button to call the stored phone number. The owner calls Setup with the reservation before
 * showing the dialog. The id, phone and buyer are written to the saved-state bundle and read back
 * in OnCreateView. The email button only raises OnOpenEmailDialogEvent, leaving the email dialog
 * itself to the subscriber.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using Core;
using static QuaroTix.ProgressHUD;

namespace QuaroTix
{
    public class WallReservationOptionDialogFragment: DialogFragment
    {
        private const string ID_BUNDLE_KEY = "idResBKey";
        private const string PHONE_BUNDLE_KEY = "phoneResBKey";
        private const string BUYER_BUNDLE_KEY = "buyerResBKey";

        private int     m_Id;
        private string  m_Phone;
        private string  m_Buyer;

        // Event's handler to start a new fragment activity
        public event EventHandler<int> OnOpenEmailDialogEvent;

        /// <summary>
        /// Copies the three fields the buttons need; must run before the view is built, because
        /// OnCreateView reads them.
        /// </summary>
        public void Setup(WallReservation i_Reservation)
        {
            m_Id = i_Reservation.Id;
            m_Phone = i_Reservation.Phone;
            m_Buyer = i_Reservation.Buyer;
        }

        // Raises an intent to a phone caller prefilled with seller's phone number
        private void StartCallActivity()
        {
            // With no phone number a toast is shown instead of opening the dialer.
            if (string.IsNullOrEmpty(m_Phone))
            {
                ProgressHUD.ShowToast(this.Activity, this.Activity.GetString(Resource.String.txt_phone_not_available));
            }
            else
            {
                // A tel: URI with ActionView opens the dialer prefilled with the number; it does
                // not place the call itself.
                Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + m_Phone);
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
        }



        /**********************************/
        /* START: OVERRIDE LYFECICLE METHODS */
        /**********************************/


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // Build dialog interface
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            View view;

            view = inflater.Inflate(Resource.Layout.WallReservationOptionDialogFragment, container, false);

            var sendEmail = view.FindViewById<Button>(Resource.Id.btnSendEmailWallReservationOptionDialogFragment);
            var call = view.FindViewById<Button>(Resource.Id.btnCallWallReservationOptionDialogFragment);

            // After recreation the fields set by Setup are gone, so they are read back from the
            // bundle written in OnSaveInstanceState.
            if (savedInstanceState != null)
            {
                m_Id = savedInstanceState.GetInt(ID_BUNDLE_KEY);
                m_Phone = savedInstanceState.GetString(PHONE_BUNDLE_KEY);
                m_Buyer = savedInstanceState.GetString(BUYER_BUNDLE_KEY);
            }

            // Android requires window features to be requested before the dialog's content is
            // added, which is why this happens while the view is still being built.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            view.FindViewById<TextView>(Resource.Id.txtNameWallReservationOptionDialogFragment).Text = m_Buyer;

            call.SetText(Resource.String.txt_send_delete);
            call.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(Resource.Drawable.call_icon), null, null, null);
            call.SetPadding(5, 0, 40, 0);

            sendEmail.SetText(Resource.String.txt_send_email);
            sendEmail.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(Resource.Drawable.mail2_icon), null, null, null);
            sendEmail.SetPadding(5, 0, 40, 0);

            // Events, intent to open new Activities
            sendEmail.Click +=  (sender, e) =>
            {
                // Passes the hosting activity as sender along with the reservation id, then closes
                // this dialog right after handing over.
                OnOpenEmailDialogEvent(this.Activity, m_Id);
                Dismiss();
            };

            call.Click +=  (sender, e) =>
            {
                StartCallActivity();
            };

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(ID_BUNDLE_KEY, m_Id);
            outState.PutString(PHONE_BUNDLE_KEY, m_Phone);
            outState.PutString(BUYER_BUNDLE_KEY, m_Buyer);
            base.OnSaveInstanceState(outState);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Fix that the dialog shows twice after activity restore 
            if (savedInstanceState != null)
            {
                // After an activity restore the restored copy is closed at once, and the user
                // reopens the options from the list.
                Dismiss();
            }
        }



        /****************************/
        /* END: OVERRIDE LYFECICLE METHODS */
        /****************************/


    }
}

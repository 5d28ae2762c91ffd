/*
 * Shows the detail of one segnalation. The ID passed in the intent is sent as a detail request,
 * and the screen stays hidden until the response arrives. OnCreate binds the views and starts the
 * request. PerformRequestResult receives the result and fills the screen on the UI thread, while
 * PerformErrorRequestResult does nothing, so after a failure the content is never made visible.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


using Android.Content;

namespace QuaroTix
{
    /// <summary>
    /// Portrait-only activity; request dispatch and the result callbacks come from the SLActivity
    /// base.
    /// </summary>
    [Activity (Label = "@string/app_name", 
               Theme = "@style/Theme.QuanefenTheme", 
               Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class MySegnalationDetailActivity : SLActivity
    {
        //Views
        LinearLayout m_llMain;
        LinearLayout m_llImagesList;

        //Controls
        ImageView m_imgName;
        TextView m_txtSegnalationName;
        TextView m_txtRecoveryNumber;
        TextView m_txtRecoveryDate;
        TextView m_txtPersonalName;
        TextView m_txtPersonalTelephone;
        TextView m_txtPersonalEmail;
        TextView m_txtSegnalationType;
        TextView m_txtPersonalAddress;
        TextView m_txtPersonalDate;
        TextView m_txtSegnalationDescription;

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            // Both branches load the smartphone layout, so every ID looked up below must exist in
            // that layout; a separate tablet layout would need the same IDs.
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView (Resource.Layout.LayoutMySegnalationsDetailSmartphone);
            } 
            else
            {
                SetContentView (Resource.Layout.LayoutMySegnalationsDetailSmartphone);
            }

            // FindViewById returns null for an ID that is not in the layout, and the first later
            // access to that field would then fail.
            m_llMain = FindViewById<LinearLayout> (Resource.Id.LayoutMyGarbageCenters_LayoutMain);
            m_imgName = FindViewById<ImageView> (Resource.Id.LayoutMyGarbageCenters_imgNameIcon);
            m_txtSegnalationName = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtName);
            m_txtRecoveryNumber = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtRecoveryNumber);
            m_txtRecoveryDate = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtRecoveryDate);
            m_txtPersonalName = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtNameSurname);
            m_txtPersonalTelephone = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtTelephone);
            m_txtPersonalEmail = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtEmail);
            m_txtSegnalationType = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtType);
            m_txtPersonalAddress = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtPlace);
            m_txtPersonalDate = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtDateTime);
            m_txtSegnalationDescription = FindViewById<TextView> (Resource.Id.LayoutMyGarbageCenters_txtDescription);
            m_llImagesList = FindViewById<LinearLayout> (Resource.Id.LayoutMyGarbageCenters_imgFoto);

            // Hidden rather than gone, so the layout keeps its space while the request is in
            // flight; PerformRequestResult makes it visible again.
            m_llMain.Visibility = Android.Views.ViewStates.Invisible;

            Core_2.InformationData lInformationData;
            lInformationData = new Core_2.InformationData ();

            string lCommunicationID;
            // The same key is used to read the extra and to pass it on, so the caller must put the
            // ID as a string under PK_SEGNALATION_ID; a missing extra gives null, and null is
            // forwarded.
            lCommunicationID = this.Intent.GetStringExtra (Core_2.ParamsInfo.PK_SEGNALATION_ID);
            lInformationData.AddParam(Core_2.ParamsInfo.PK_SEGNALATION_ID, lCommunicationID);

            // Starts the detail request; the answer comes back through PerformRequestResult or
            // PerformErrorRequestResult.
            this.GetAndFillInformations (Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_GETSENGLATIONDETAIL, lInformationData);
        }

        protected override void PerformRequestResult(Core_2.ResponseResult iResponseResult)
        {
            // The cast assumes the detail command yields a SegnalationDetailResponseResult; any
            // other result type throws InvalidCastException here.
            Core_2.SegnalationDetailResponseResult lResultSegnalationDetail = ((Core_2.SegnalationDetailResponseResult)iResponseResult);

            // Views are touched only inside RunOnUiThread, so this method can be called from any
            // thread.
            this.RunOnUiThread (
                () => {
                    m_llMain.Visibility = Android.Views.ViewStates.Visible;

                    m_txtSegnalationName.Text = lResultSegnalationDetail.data.Name;

                }
            );
        }

        /// <summary>
        /// Left empty, so on error the main layout stays invisible.
        /// </summary>
        protected override void PerformErrorRequestResult(Core_2.ResponseResult iResponseResult)
        {
            
        }
    }
}

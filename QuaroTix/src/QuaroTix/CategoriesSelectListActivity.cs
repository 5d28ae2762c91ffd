/*
 * Shows the waste categories available for the zone chosen on the previous screen. OnCreate picks
 * a phone or tablet layout and fills the header from the caller's PK_BUNDLETOFILL bundle. It then
 * sends a CR_ASYNC_GETCATFROMCITY request for that bundle's zone ID. PerformRequestResult receives
 * the categories and binds them, with the same bundle, to a CategoriesGarbageListAdapter on the UI
 * thread. ItemGarbageCategoryHolder groups the views of one list row.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Runtime;

using Core;
using Core_2;
using Rivets;

namespace QuaroTix
{
    /// <summary>
    /// The screen is locked to portrait and uses the app theme with a transparent icon.
    /// </summary>
    [Activity(Label = "@string/app_name", ScreenOrientation = ScreenOrientation.Portrait,
		Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent")]
    public class CategoriesSelectListActivity : SLAppCompatActivity
    {
        ListView                m_lListView;
        ImageButton             m_btnNext;
        TextView                m_txtHeader;

        /// <summary>
        /// Holds the categories from the latest response. It is replaced as a whole on each result.
        /// </summary>
        List<CategoryGarbageModel>  m_lListInformation;
        

        CategoriesGarbageListAdapter              m_baBaseAdapter;
        int                     m_iElementSelected;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
			// When the activity is re-created after being killed, app-wide state is restored from
			// the saved bundle before any layout or data is used.
			if (savedInstanceState != null)
				AppActivityRestoreManager.InitApp(this,savedInstanceState);
			// Both layouts are read with the same resource IDs below, so each one must contain the
			// list view, the next button and the header text.
			if(Quanefen_ScreenUtility.IsTablet(this)==false)
				SetContentView(Resource.Layout.CategoriesSelectListActivity);
			else
				SetContentView(Resource.Layout.CategoriesSelectListActivity_Tablet);

			SetHeader(Resources.GetString(Resource.String.tuttaCategRifiuto),true,true,global::Android.App.ActionBarNavigationMode.Standard);
			
			m_lListView                 = FindViewById<ListView>(Resource.Id.SelectCategoriesListView);
            m_btnNext                   = FindViewById<ImageButton>(Resource.Id.nextButton);
            m_txtHeader                 = FindViewById<TextView>(Resource.Id.headerText);

            m_btnNext.Visibility = ViewStates.Invisible;

            m_lListView.DividerHeight = 1;

			// The caller must supply this bundle. If it is missing, iBundleReceived is null and
			// the next line throws.
			Bundle iBundleReceived = this.Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL);

            string iCityName = iBundleReceived.GetString(ParamsInfo.PK_CONFIG_CITY_NAME);
            string iZoneName = iBundleReceived.GetString(ParamsInfo.PK_CONFIG_ZONE_NAME);
            // String.Format with no arguments returns its format text unchanged, so a header for
            // city "A" and zone "B" reads "A → B".
            m_txtHeader.Text = iCityName + String.Format(" → ", new object[] { }) + iZoneName;

            m_btnNext.Click += (object b, EventArgs e) =>
                {
                    PerformNextButtonClick();
                };            
           
            InformationData iData = new InformationData();
            // The zone ID comes from the same caller bundle and is the only parameter of the
            // categories request.
            string szZoneId = Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL).GetString(ParamsInfo.PK_CONFIG_ZONE_ID);
            iData.AddParam(ParamsInfo.PK_CONFIG_ZONE_ID, szZoneId);
            GetAndFillInformations(CommandType.COMMANDREQUEST.CR_ASYNC_GETCATFROMCITY, iData);
        }
        

        private void PerformNextButtonClick()
        {
        }

        public void OnListItemClick()
        {
            RunOnUiThread(() =>
            {
            });
        }

        protected override void PerformRequestResult(ResponseResult iResponseResult)
		{
            // The cast assumes the base class passes a CategoriesGarbageResponseResult. Any other
            // response type throws InvalidCastException here.
            CategoriesGarbageResponseResult sdrr = (CategoriesGarbageResponseResult)iResponseResult;

            // The list and adapter are built inside RunOnUiThread because the ListView may only be
            // changed on the UI thread.
            RunOnUiThread(() =>
            {
                m_lListInformation = new List<CategoryGarbageModel>();
                m_lListInformation.AddRange(sdrr.data.Categories);

                Bundle iBundleReceived = this.Intent.GetBundleExtra(ParamsInfo.PK_BUNDLETOFILL);

                // The adapter gets the caller's bundle as well as the list, so it can see the
                // city, zone and coordinates chosen earlier.
                m_baBaseAdapter = new CategoriesGarbageListAdapter(this, m_lListInformation, iBundleReceived);
                m_lListView.Adapter = m_baBaseAdapter;

            });
		}

		protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
		{
		}

        protected override void OnSearchDone(String iTextSearch)
        {
        }
    }



    /// <summary>
    /// A Java.Lang.Object subclass, so an instance can be stored where Android expects a Java
    /// object. It keeps a row's name text, check image and clickable area together.
    /// </summary>
    public class ItemGarbageCategoryHolder : Java.Lang.Object
    {
        public TextView CategoryName;
        public ImageView ImgCheck;
        public LinearLayout ClickableArea;
    }
}

/*
 * Lets the user pick a city from the list of covered towns and opens ChooseCityOnMapActivity for
 * it. OnCreate picks the phone or tablet layout, hides the header text and the Next button, and
 * asks for the city configuration through GetAndFillInformations. PerformRequestResult receives
 * the town names and binds them to CitiesConfigListAdapter. The adapter keeps one row checked,
 * starting from the town name stored in FrontController, and tapping a row starts the map activity
 * with that row's name.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;

using Core_2;
using Android.Content.PM;

namespace QuaroTix
{
    [Android.App.Activity (Label = "@string/app_name", 
						   ScreenOrientation = ScreenOrientation.Portrait, 
						   Theme = "@style/Theme.QuanefenTheme",
						   Icon = "@drawable/trasparent")]
	public class GetCoveredCitiesListActivity : SLAppCompatActivity
	{
        string m_sCityNameSelected;
		ListView m_lListView;
        TextView m_txtHeader;
        ImageButton m_btnNext;
		List<string> m_lListInformation;
		CitiesConfigListAdapter m_baBaseAdapter;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }
            
            /***** Choose city UI *****/
            if (!Quanefen_ScreenUtility.IsTablet(this))
            {
                SetContentView(Resource.Layout.get_covered_cities_list_main);
            }
            else
            {
                SetContentView(Resource.Layout.get_covered_cities_list_main_tablet);
            }

			SetHeader( this.Resources.GetString (Resource.String.choose_city_title),
						true, true);
	
            m_btnNext = FindViewById<ImageButton> (Resource.Id.btn_next);
            m_lListView = FindViewById<ListView>(Resource.Id.list_christ_action_granularity);
            m_txtHeader = FindViewById<TextView>(Resource.Id.header_text);
            
            m_txtHeader.Visibility = ViewStates.Gone;
            // Invisible keeps the button's space in the layout while hiding it; row taps are what
            // lead on to the map screen.
            m_btnNext.Visibility = ViewStates.Invisible;

			m_lListView.DividerHeight = 1;
			
			m_btnNext.Click += (object sender, EventArgs e) => 
            {
                PerformNextButtonClick();
            };

			/***** Choose city UI *****/
            GetAndFillInformations(CommandType.COMMANDREQUEST.CR_ASYNC_GETCITIESCONFIG, null);
            /***** Choose city UI *****/
		}

        protected override void OnSearchDone(string iTextSearch)
        {
        }
        
        private void PerformNextButtonClick()
		{
            Intent selectPSFaddressActivity = new Intent (this, typeof(ChooseCityOnMapActivity));
            // Reads the adapter's current selection, so PerformRequestResult must already have
            // built the adapter.
            m_sCityNameSelected = m_baBaseAdapter.SelectedItem;
            selectPSFaddressActivity.PutExtra (ParamsInfo.PK_CONFIG_CITY_NAME, m_sCityNameSelected);
            StartActivity (selectPSFaddressActivity);
		}


        /// <summary>
        /// Performs the request result.
        /// </summary>
        /// <param name="iResponseResult">I response result.</param>
        protected override void PerformRequestResult(ResponseResult iResponseResult)
        {
            // The result is cast straight to the cities type, so this handler expects only the
            // cities-config request sent in OnCreate.
            CitiesListConfigResponseResult sdrr = (CitiesListConfigResponseResult)iResponseResult;

            // The list view is changed only on the UI thread, whatever thread delivers the result.
            RunOnUiThread (() => {
                m_lListInformation = sdrr.data.TownNames;
                m_baBaseAdapter = new CitiesConfigListAdapter (this, m_lListInformation);
                m_lListView.Adapter = m_baBaseAdapter;
                if (m_baBaseAdapter != null)
                {
                    m_baBaseAdapter.NotifyDataSetChanged ();
                }
            });
        }


        protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
        {
        }
    }

    /// <summary>
    /// View holder stored in each row's Tag so that recycled rows skip the FindViewById lookups.
    /// </summary>
    public class ItemCityConfigHolder : Java.Lang.Object
    {
        public TextView CityName;
        public ImageView ImgChecked;
        public LinearLayout ClickableArea;
    }

    public class CitiesConfigListAdapter : BaseAdapter<string>
    {
        /// <summary>
        /// Holds every holder ever inflated, one per created row view rather than one per town, so
        /// CleanAllCheck can reach every check mark.
        /// </summary>
        public List<ItemCityConfigHolder> m_aItemGarbageCategoryHolder;

        /// <summary>
        /// Name of the checked town, seeded from FrontController.Instance.TownName and compared
        /// against each row in GetView.
        /// </summary>
        public string SelectedItem;
        List<string> m_lListItems;
        Activity m_aContext;

        public CitiesConfigListAdapter(Activity iContext, List<string> iListItems)
        {
            m_lListItems = iListItems;
            m_aContext = iContext;
            SelectedItem = FrontController.Instance.TownName;
            m_aItemGarbageCategoryHolder = new List<ItemCityConfigHolder>();
        }

        /// <summary>
        /// The row position doubles as its id.
        /// </summary>
        public override long GetItemId(int iPosition)
        {
            return iPosition;
        }

        public override string this[int iPosition]
        {
            get
            {
                return m_lListItems [iPosition];
            }
        }

        public override int Count
        {
            get
            {
                return m_lListItems.Count;
            }
        }

        /// <summary>
        /// Hides the check on all inflated rows before a tap shows a new one.
        /// </summary>
        void CleanAllCheck()
        {
            for (int i = 0; i < m_aItemGarbageCategoryHolder.Count; i++)
            {
                m_aItemGarbageCategoryHolder [i].ImgChecked.Visibility = ViewStates.Invisible;
            }
        }

        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            string item = m_lListItems[iPosition];
            ItemCityConfigHolder catHolder;

            // A new row view gets its holder and click handler once; a recycled view reuses both
            // through its Tag.
            if (iConvertView == null)
            {
                if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
                {
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.list_item_city_config, null);
                }
                else
                {
                    iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.list_item_city_config, null);
                }

                catHolder = new ItemCityConfigHolder();
                catHolder.CityName = iConvertView.FindViewById<TextView>(Resource.Id.city_name);
                catHolder.ImgChecked = iConvertView.FindViewById<ImageView>(Resource.Id.check);
                catHolder.ClickableArea = iConvertView.FindViewById<LinearLayout>(Resource.Id.clickable_element);
                iConvertView.Tag = catHolder;
                m_aItemGarbageCategoryHolder.Add(catHolder);
                // The handler reads catHolder.CityName.Text when tapped, and GetView rewrites that
                // text on every bind, so a recycled row opens the town it currently shows.
                catHolder.ClickableArea.Click += (object sender, EventArgs e) =>
                {
                    CleanAllCheck();
                    catHolder.ImgChecked.Visibility = ViewStates.Visible;

                    Intent selectPSFaddressActivity = new Intent(m_aContext, typeof(ChooseCityOnMapActivity));
                    selectPSFaddressActivity.PutExtra(ParamsInfo.PK_CONFIG_CITY_NAME, catHolder.CityName.Text);
                    m_aContext.StartActivity(selectPSFaddressActivity);
                };
            }
            else
            {
                catHolder = (ItemCityConfigHolder)iConvertView.Tag;
            }

            catHolder.CityName.Text = item;
            // With no stored town name, the first row becomes the selection. Example: for towns
            // ["A","B"], row 0 sets SelectedItem to "A" and shows its check, and row 1 fails the
            // next test and hides its check.
            if ((FrontController.Instance.TownName == "") && (iPosition == 0))
            {
                SelectedItem = item;
                catHolder.ImgChecked.Visibility = ViewStates.Visible;
            }

            
            // Every bind sets the check one way or the other, because a recycled view may still
            // carry the check from an earlier row.
            if (item == SelectedItem)
            {
                SelectedItem = item;
                catHolder.ImgChecked.Visibility = ViewStates.Visible;
            }
            else
            {
                catHolder.ImgChecked.Visibility = ViewStates.Invisible;
            }
            
            return iConvertView;
        }
    }
}

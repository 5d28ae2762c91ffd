/*
 * Loads the city list from the server and shows it with a check mark on the city passed in by the
 * caller. Tapping a city returns it as the activity result. Each load is chained on m_tTask and
 * handled on the UI thread. There, the first non-empty response creates the list and the adapter,
 * and later responses append to the same list. Paging state such as m_bFirstTime, m_iPageCount and
 * m_bNoMoreElem is inherited from QuanefenGenericListActivity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.OS;

using Core_2;
using Android.Preferences;
using static Android.Net.Http.SslCertificate;
using Android.Graphics;
using static Android.Renderscripts.Sampler;
using Android.Text;
using AndroidX.AppCompat.App;
using AndroidHUD;
using Javax.Crypto.Interfaces;


namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme",  ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
    public  class QuanefenCityListActivity : QuanefenGenericListActivity<CityDescription>
    {
        /// <summary>
        /// Background chain; each load continues from the previous one, so responses are applied in
        /// the order they were requested.
        /// </summary>
        private System.Threading.Tasks.Task m_tTask;

        public QuanefenCityListActivity() { }

        /// <summary>
        /// Holds the PK_USERCITYID extra, an id that the adapter compares with each city's idtown.
        /// </summary>
        private String m_sCityNameSelected;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            SupportActionBar.Title = this.Resources.GetString(Resource.String.txt_choose_city);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            m_sCityNameSelected = this.Intent.GetStringExtra(ParamsInfo.PK_USERCITYID);

            m_tTask = System.Threading.Tasks.Task.Factory.StartNew(() => { });

            m_bSelectContractActive = false;

            //view divider height removed
            m_lListView.DividerHeight = 0;

            m_lListView.ItemClick += OnListItemClick;

            // The first page is requested as soon as the list is wired up.
            GetAndFillInformations();

        }

        /// <summary>
        /// e.Position indexes m_lListInformation directly; this works because the adapter holds the
        /// same list instance.
        /// </summary>
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            CityDescription l_cdSelectedCity = m_lListInformation[e.Position];

            // The intent only carries result data; the caller receives PK_USERCITYID and
            // PK_USERCITYNAME through its activity result.
            Intent resultIntent = new Intent(this, typeof(QuanefenRegistrationActivity));

            resultIntent.PutExtra(ParamsInfo.PK_USERCITYID, l_cdSelectedCity.idtown);

            resultIntent.PutExtra(ParamsInfo.PK_USERCITYNAME, l_cdSelectedCity.label);

            SetResult(Result.Ok, resultIntent);

            Finish();

        }

        protected override void GetAndFillInformations()
        {

            AndroidHUD.AndHUD.Shared.ShowToast(this, this.Resources.GetString(Resource.String.txt_loading), MaskType.Black, null, false);

            m_tTask = m_tTask.ContinueWith((t) =>
              {

                  InformationData l_idData = new InformationData();

                  // m_iPageCount is sent as a string under PK_PAGECOUNT.
                  l_idData.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());

                  CityListResponseResult l_rsResult = (CityListResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETCITYLIST, l_idData);

                  RunOnUiThread(() =>
                  {
                      AndHUD.Shared.Dismiss(this);

                      switch (l_rsResult.Status)
                      {
                          case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                              {
                                  PerformConnectionLost();
                              }
                              break;

                          case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                              {
                                  // An empty first response shows the empty view and leaves
                                  // m_bFirstTime true, so the next load is treated as the first
                                  // one again.
                                  if (m_bFirstTime)
                                  {
                                      if (l_rsResult.IsEmpty)
                                      {
                                          SetListEmptyView();

                                      }
                                      else
                                      {
                                          m_bFirstTime = false;

                                          m_lListInformation = new List<CityDescription>();

                                          m_lListInformation.AddRange(l_rsResult.data.towns);

                                          m_baBaseAdapter = new QuanefenCityListAdapter(this, m_lListInformation, m_sCityNameSelected);


                                          m_lListView.Adapter = m_baBaseAdapter;
                                      }

                                  }
                                  else
                                  {

                                      // Later pages append to the list the adapter already holds,
                                      // so NotifyDataSetChanged below is enough to show them.
                                      m_lListInformation.AddRange(l_rsResult.data.towns);
                                  }

                                  // A page with no towns sets m_bNoMoreElem.
                                  if (l_rsResult.data.towns.Count == 0)
                                  {
                                      m_bNoMoreElem = true;
                                  }

                                  // The adapter is still null when every response so far has been
                                  // empty.
                                  if (m_baBaseAdapter != null)
                                      m_baBaseAdapter.NotifyDataSetChanged();

                              }
                              break;

                          default:
                              {
                                  // Any other status uses the inherited ShowErrorDialog.
                                  ShowErrorDialog();

                              }
                              break;
                      }

                  });
              });
        }

    }

}

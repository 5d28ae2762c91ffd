/*
 * Shows the eco-island delivery list page by page, on top of the generic list activity. Each page
 * load runs on a background task chained after the previous one and calls the front controller
 * with the current page count. It then switches to the UI thread to hide the loading toast and
 * does one of three things: builds the adapter on the first non-empty page, appends to the shared
 * list on later pages, or reports connection loss or another error.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaroTix;
using Com.Nostra13.Universalimageloader.Core;
using Core_2;
using Java.Util;
using AndroidHUD;
using Android.Content.PM;
using Android.Content.Res;
using System.Threading.Tasks;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class QuanefenEcoIslandListActivity : QuanefenGenericListActivity<EcoIslandInformation>
	{
		/// <summary>
		/// Tail of the request chain; every load is attached with ContinueWith, so requests run one
		/// after another in call order.
		/// </summary>
		Task m_tTask;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);


			if (savedInstanceState != null)
			{
				AppActivityRestoreManager.InitApp(this, savedInstanceState);
			}

			m_bSelectContractActive = false;

			SupportActionBar.Title = Resources.GetString(Resource.String.EcoIsland);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// An empty task only seeds the chain, so the first ContinueWith has something to
			// follow.
			m_tTask = Task.Factory.StartNew(delegate
			{
			});

			GetAndFillInformations();
		}

		protected override void OnResume()
		{
			base.OnResume();

			if (AnalyticsStaticConfig.QUANEFEN_ECO_ISLAND_ENABLED)
			{
				GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_ECO_ISLAND);
			}
		}

		protected override void GetAndFillInformations()
		{
			AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.loadingInformation), MaskType.Black);
			// Api Thread
			m_tTask = m_tTask.ContinueWith(delegate
			{
				InformationData iData = new InformationData();
				iData.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());
				EcoIslandListResponseResult aResult = (EcoIslandListResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_ECOISLANDLIST, iData);

				// Views may only be touched on the UI thread, so the result is handled there after
				// the blocking call returns.
				RunOnUiThread(() =>
				{
					AndHUD.Shared.Dismiss(this);

					switch (aResult.Status)
					{
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							if (m_bFirstTime)
							{
								// While the first load finds nothing, m_bFirstTime stays set, so a
								// later successful load still builds the adapter.
								if (aResult.IsEmpty)
								{
									SetListEmptyView();
								}
								else
								{
									m_bFirstTime = false;
									// The list's layout again, in case an empty page replaced it.
									InitUIContent();
									m_lListInformation = new List<EcoIslandInformation>();
									m_lListInformation.AddRange(aResult.data.deliveries);
									m_baBaseAdapter = new QuanefenEcoIslandListAdapter(this, m_lListInformation);
									m_lListView.Adapter = m_baBaseAdapter;
								}
							}
							else {
								// The adapter was given this same list instance, so appending here
								// and notifying below is enough to show the new rows.
								m_lListInformation.AddRange(aResult.data.deliveries);
							}

							// A page with no deliveries is recorded in m_bNoMoreElem.
							if (aResult.data.deliveries.Count == 0) {
								m_bNoMoreElem = true;
							}

							if (m_baBaseAdapter != null)
							{
								m_baBaseAdapter.NotifyDataSetChanged();
							}
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							PerformConnectionLost();
							break;
						default:
							ShowErrorDialog();
							break;
					}
				});
			});
		}
	}
}

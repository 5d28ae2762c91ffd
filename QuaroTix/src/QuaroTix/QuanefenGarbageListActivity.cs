/*
 * Lists the user's garbage collections page by page, on top of the generic list activity. When the
 * activity comes back from saved state, creation first restores app state; it then hands over to
 * CheckContractMustSelect instead of loading straight away. Each load is queued behind the
 * previous one on a background task, asks the front controller for the current page, and then
 * updates the list on the UI thread.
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
	public class QuanefenGarbageListActivity : QuanefenGenericListActivity<GarbageInformation>
	{
		/// <summary>
		/// Last queued request; chaining onto it keeps page loads in order and one at a time.
		/// </summary>
		Task m_tTask;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Only a recreated activity carries saved state, so both restore steps are skipped on
			// a fresh start.
			if (savedInstanceState != null)
			{
				AppActivityRestoreManager.InitApp(this, savedInstanceState);
			}

			if (savedInstanceState != null)
			{
				RecostructionUtils.ReInit(this);
			}

			SupportActionBar.Title = Resources.GetString(Resource.String.GarbageList);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// An empty starting task that the first ContinueWith can follow.
			m_tTask = Task.Factory.StartNew(delegate
			{
			});

			CheckContractMustSelect();
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Tracked in OnResume, so each return to the screen counts as a page view when the
			// flag is on.
			if (AnalyticsStaticConfig.QUANEFEN_GARBAGE_ENABLED)
			{
				GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_GARBAGE);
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
				GarbageListResponseResult aResult = (GarbageListResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GARBAGELIST, iData);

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
									m_lListInformation = new List<GarbageInformation>();
									m_lListInformation.AddRange(aResult.data.takings);
									m_baBaseAdapter = new QuanefenGarbageAdapter(this, m_lListInformation);
									m_lListView.Adapter = m_baBaseAdapter;
								}
							}
							else {
								// The adapter holds this same list instance, so appended rows show
								// after the notify below.
								m_lListInformation.AddRange(aResult.data.takings);
							}

							// A page with no takings is recorded in m_bNoMoreElem.
							if (aResult.data.takings.Count == 0) {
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

/*
 * Shows a paged list of auto-distributor entries for the selected contract, loading each page in
 * the background and appending it to an adapter-backed list. OnCreate sets up the action bar and
 * seeds a finished task. It then either opens the contract picker or loads the first page through
 * the base class. Each call to GetAndFillInformations chains onto m_tTask, so page requests run
 * one after another rather than side by side. The result is applied on the UI thread, where the
 * base class's first-time, no-more-elements and page-count fields decide whether the list is
 * built, extended or replaced by the empty layout.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Core_2;
using Android.OS;
using AndroidHUD;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Views;
using Android.Content;
using Android.Widget;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public class MelvorixAutoDistributorListActivity : QuanefenGenericListActivity <AutoDistributorInformation>
	{
		/// <summary>
		/// Tail of the chain of page loads; every new load continues from whatever load was queued
		/// last.
		/// </summary>
		private Task m_tTask;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			
			if (savedInstanceState != null) {
				AppActivityRestoreManager.InitApp (this, savedInstanceState);
			}

			SupportActionBar.Title = this.Resources.GetString (Resource.String.distributore_title);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			// This no-op task gives the first GetAndFillInformations call something to continue
			// from, so that load can start at once.
			m_tTask = Task.Factory.StartNew (() => {
			});
			
			// This comes after the task is seeded, because it may call GetAndFillInformations
			// straight away when a contract is already chosen.
			CheckContractMustSelect ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (AnalyticsStaticConfig.QUANEFEN_DISTRIBUTOR_ENABLED) {
				GoogleAnalyticsService.Instance.Track_App_Page(
					this, AnalyticsStaticConfig.QUANEFEN_DISTRIBUTOR);
			}
		}

		protected override void GetAndFillInformations()
		{
			AndHUD.Shared.ShowToast (this, Resources.GetString (Resource.String.loading), MaskType.Black, null, false);
			
			m_tTask = m_tTask.ContinueWith ((Task t) => {
				InformationData lInformationData = new InformationData ();
				// m_iPageCount is read on the worker thread when the continuation runs, so it
				// carries the value at that moment, for example 2 after two scroll-to-end
				// increments.
				lInformationData.AddParam (ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());

				// The blocking command call runs off the UI thread; its result is only read inside
				// the UI callback below.
				AutoDistributorListResponseResult lrResponseResult = 
						FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_GETAUTODISTRIBUTORS, lInformationData) 
									as AutoDistributorListResponseResult;
				
				RunOnUiThread(() => { 
					AndHUD.Shared.Dismiss (this);

					switch (lrResponseResult.Status) {
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							if (m_bFirstTime) {
								if (lrResponseResult.IsEmpty) {
									// An empty first page replaces the whole layout; a first
									// page with rows lays the list out again below.
									SetListEmptyView();
								} else {
									m_bFirstTime = false;
									InitUIContent();
									m_lListInformation = new List<AutoDistributorInformation>();
									m_lListInformation.AddRange (lrResponseResult.data.containers);
									m_baBaseAdapter = new QuanefenAutoDistributorListAdapter (this, m_lListInformation);
									m_lListView.Adapter = m_baBaseAdapter;
								}
							} else {
								// Later pages are appended to the same list the adapter already
								// holds, so NotifyDataSetChanged below is enough to show them.
								m_lListInformation.AddRange (lrResponseResult.data.containers);
							}
					
							// An empty page ends paging: once m_bNoMoreElem is set,
							// OnScrollStateChange stops asking for pages until RestartPaging
							// clears it.
							if (lrResponseResult.data.containers.Count == 0) {
								m_bNoMoreElem = true;
							}
							// The adapter is still null when the first page came back empty and
							// the empty layout was shown.
							if (m_baBaseAdapter != null)
								m_baBaseAdapter.NotifyDataSetChanged();
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							PerformConnectionLost();
							break;
						default:
							ShowErrorDialog ();
							break;
					}
				});
			});
		}
	}
}

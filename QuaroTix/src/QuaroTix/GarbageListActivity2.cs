/*
 * Shows a searchable list of garbage entries. OnCreate sets up the layout, hides the list
 * dividers, wires row clicks and then calls LoadGarbageListASync. That method runs the manager's
 * load off the UI thread and builds the adapter back on it. Search text is passed to the adapter's
 * filter. When the adapter reports no filter result, tapping a row offers to report the typed
 * query as a suggestion instead of opening the garbage types page. Menu items either close the
 * activity or open a Forms page through XamarinFormsShowerActivity, using a Bundle that names the
 * page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

using Java.Lang;
using PullToRefresharp.Android.Widget;


using Core;
using Core_2;
using FrontController = Core.FrontController;
using CoreForms;


namespace QuaroTix
{
	
	[Activity(
		Label = "@string/app_name", 
		Theme = "@style/Theme.QuanefenTheme",		// Set the theme
		ScreenOrientation = ScreenOrientation.Portrait, 
		Icon = "@drawable/trasparent")]
	
	public class GarbageListActivity2 : SLAppCompatActivity
	{
		/// <summary>
		/// Stays null until a load succeeds, which is why the search handler checks it.
		/// </summary>
		private GarbageListAdapter2 m_Adapter;

		private PullToRefresharp.Android.Widget.ListView m_lListView;


		private Task m_DownloadTask;


		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView (Resource.Layout.GarbageList2);
			SetHeader ("", true, true, ActionBarNavigationMode.Standard);
			m_ActiveSearchView = true;

			// Hide Header Textview
			base.FindViewById<TextView> (Resource.Id.lbl_partners_header).Visibility = ViewStates.Gone;

			// Styling list
			m_lListView = base.FindViewById< PullToRefresharp.Android.Widget.ListView >(Resource.Id.lst_garbagelist);
			m_lListView.DividerHeight = 0;
			// A divider height of 0 together with a Clear color filter keeps dividers from
			// showing.
			m_lListView.Divider.SetColorFilter (Color.Green, PorterDuff.Mode.Clear);

			// Pull-to-refresh is off, so the list is loaded only once, from OnCreate.
			m_lListView.PullToRefreshEnabled = false;
			// When the filter has no result, tapping a row offers to report the current query;
			// otherwise it opens the types page for the Garbage at the tapped position.
			m_lListView.ItemClick += (sender, e) => 
			{
				// Report
				if (m_Adapter.NoFilterRisult)
				{
					SendReport();
				}
				else
				{
					ShowGargageTypeView (m_Adapter[e.Position]);
				}
			};

			// Called after the click handler is wired; the adapter it creates is attached when the
			// load finishes.
			LoadGarbageListASync ();
		}

		/// <summary>
		/// Uses the same branching as the ItemClick handler in OnCreate.
		/// </summary>
		protected void OnListItemClick(Android.Widget.ListView l, View v, int position, long id)
		{
			// Report
			if (m_Adapter.NoFilterRisult)
			{
				SendReport ();
			}
			else
			{
				ShowGargageTypeView (m_Adapter [position]);
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			// The page view is tracked only while the analytics flag for this page is on.
			if (Core_2.AnalyticsStaticConfig.DICTIONARY_ENABLED)
			{
				GoogleAnalyticsService.Instance.Track_App_Page (this, Core_2.AnalyticsStaticConfig.DICTIONARY);
			}
		}
			
		protected override void OnSearchTextEntry (string iTextSearch)
		{
			// Search text typed before the load completes is ignored here, because there is no
			// adapter to filter yet.
			if (m_Adapter != null)
			{
				m_Adapter.Filter.InvokeFilter (iTextSearch);
			}
		}
			
		private void LoadGarbageListASync()
		{
			ProgressHUD.Show (this, true);

			// Start a download OnTaskContinue
			m_DownloadTask = Task.Factory.StartNew( ()=>
			{
				// Do nothing
			});
			// The empty first task only provides something to chain onto. The load runs in this
			// continuation on a thread-pool thread, and its result is applied through
			// RunOnUiThread because views can only be changed on the UI thread.
			m_DownloadTask = m_DownloadTask.ContinueWith (t => 
			{
				// Blocks this background thread until the manager returns a Parsed status; the
				// loaded list itself is read from GarbageList afterwards.
				Parsed iRet = FrontController.Instance._GarbageManager.LoadGarbageListAsync ();
				RunOnUiThread (() => 
				{
					// Only SUCCESS builds the adapter. Connection errors open
					// ConnectionErrorActivity, and every other status shows the server error
					// dialog.
					switch (iRet.Status)
					{
					case Parsed.RequestStatus.SUCCESS:
						{
							List<Garbage> garbage_list = FrontController.Instance._GarbageManager.GarbageList;
							m_Adapter = new GarbageListAdapter2 (this, garbage_list);
							m_lListView.Adapter = m_Adapter;
							break;
						}
					case Parsed.RequestStatus.ERROR_CONNECTION:
						{
							ConnectionErrorActivity.Show(this);
							break;
						}
					case Parsed.RequestStatus.ERROR_ILLEGAL_ARGUMENT:
						{
							ErrorDialog.ShowServerErrorDialog(this);
							break;
						}
					case Parsed.RequestStatus.ERROR_SERVER:  
						{
							ErrorDialog.ShowServerErrorDialog(this);
							break;
						}
					default:
						{
							ErrorDialog.ShowServerErrorDialog(this);
							break;
						}
					}
					// Runs after the switch, so the HUD opened in LoadGarbageListASync is hidden
					// whatever the status was.
					ProgressHUD.Hide(this);
				});
			});
		}

		public void SendReport()
		{
			// The query is captured now, so the confirm callback sends the text as it was when the
			// row was tapped.
			string my_query = m_SearchView.Query;
			ConfirmDialog.ShowSignupAlertDialog (this, this.GetString (Resource.String.dialog_report_title),
				string.Format(this.GetString (Resource.String.dialog_report_message), my_query), 
				this.GetString (Resource.String.dialog_report_ok), this.GetString (Resource.String.dialog_report_cancel), 
				(s, e) => 
					{
						OpenSendSuggestionActivity(my_query);
					});
		}

		private void OpenSendSuggestionActivity(string iQuery)
		{
			Intent intent = new Intent (this, typeof(SuggestGarbageActivity));
			// The unmatched query is passed to the suggestion screen under PK_SUGGEST_NAME.
			intent.PutExtra (Core_2.ParamsInfo.PK_SUGGEST_NAME, iQuery);
			this.StartActivity(intent);
		}

		public void ShowGargageTypeView(Garbage i_Garbage)
		{
			// Copies the type ids into an int[] because Bundle.PutIntArray takes an array. For
			// example, a list of [3, 7] becomes {3, 7}.
			int[] garbage_types_id = new int[i_Garbage.GarbageTypeList.Count];
			for (int i = 0; i < i_Garbage.GarbageTypeList.Count; i++)
			{
				garbage_types_id[i] = i_Garbage.GarbageTypeList [i];
			}

			Intent intent = new Intent (this, typeof(XamarinFormsShowerActivity));
			Bundle bundle = new Bundle ();
			// The inner bundle names the page to open and carries the ids; it is nested under
			// PK_FORMS_ARGS in the intent.
			bundle.PutString (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);
			bundle.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, garbage_types_id);

			intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
			this.StartActivity(intent);
		}

		protected override void OnSearchDone(string iTextSearch)
		{
		}

		#region UPDATE

		protected override void PerformRequestResult (Core_2.ResponseResult iResponseResult)
		{
		}

		protected override void PerformErrorRequestResult (Core_2.ResponseResult iResponseResult)
		{
		}
		#endregion

		#region MENU
		public override bool OnCreateOptionsMenu (IMenu i_Menu)
		{
			// The menu is inflated before the base call so its items are added to the menu the
			// base receives.
			this.MenuInflater.Inflate (Resource.Menu.garbagelist, i_Menu);
			return base.OnCreateOptionsMenu (i_Menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId)
			{
				// OnBackPressed
				case  Android.Resource.Id.Home:
					{
						// The Home button closes the activity instead of navigating to a parent.
						Finish();
						return true;
					}
				case Resource.Id.action_dictionary_symbols:
					{
						OpenDictionarySymbolsPage ();
						return true;
					}
				default: 
					{
						// Items not handled above are left to the base activity.
						return base.OnOptionsItemSelected (item);
					}
			}
		}

		private void OpenDictionarySymbolsPage()
		{
			Intent intent = new Intent (this, typeof(XamarinFormsShowerActivity));
			Bundle bundle = new Bundle ();
			// This page is given only its page id, with no further arguments.
			bundle.PutString (CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_DICTIONARY_SYMBOLS);

			intent.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, bundle);
			this.StartActivity(intent);
		}
		#endregion
	}


}

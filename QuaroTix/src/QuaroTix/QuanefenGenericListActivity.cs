/*
 * Provides a shared paging list screen, plus image loader setup used when an activity is restored.
 * QuanefenGenericListActivity<T> owns the list view, adapter, item list and paging fields, and
 * subclasses implement GetAndFillInformations to fetch page m_iPageCount and update those fields.
 * Scrolling to the last row while idle requests the next page. Pull-to-refresh or a newly chosen
 * contract resets paging to page 0, and a return from the connection-lost screen repeats the load.
 * With no contract selected, the contract picker opens first, and cancelling it closes the
 * activity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.OS;
using Core_2;
using Android.Content;
using PullToRefresharp.Android.Widget;
using Android.Content.PM;
using Android.Views;
using AndroidHUD;

namespace QuaroTix
{
	public static class RecostructionUtils
	{
		public static void ReInit (Activity iActivity)
		{
			InitImageLoader (iActivity);
		}

		private static void InitImageLoader (Activity iActivity)
		{
			// Images show the default flag drawable while loading and are decoded as RGB 565, two
			// bytes per pixel.
			Com.Nostra13.Universalimageloader.Core.DisplayImageOptions defaultOptions = new Com.Nostra13.Universalimageloader.Core.DisplayImageOptions.Builder ()
				.ShowImageOnLoading (Resource.Drawable.bandiera_default)
					.BitmapConfig (Android.Graphics.Bitmap.Config.Rgb565)
					.Build ();
			
			// The disk cache limit works out to 50 * 1024 * 1024 = 52,428,800 bytes.
			Com.Nostra13.Universalimageloader.Core.ImageLoaderConfiguration config = new Com.Nostra13.Universalimageloader.Core.ImageLoaderConfiguration.Builder (iActivity.ApplicationContext)
				.ThreadPoolSize (3)
					.DenyCacheImageMultipleSizesInMemory ()
					.DiskCacheSize (50 * 1024 * 1024)
					.ThreadPoolSize (3)
					.DefaultDisplayImageOptions (defaultOptions)
					.Build ();

			Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.Init (config);
		}
	}

	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public abstract class QuanefenGenericListActivity<T> : AppCompatActivity
	{
		/// <summary>
		/// Zero-based page index sent with each request; it goes up by one on each scroll to the
		/// end and is reset to 0 by RestartPaging.
		/// </summary>
		protected int m_iPageCount;
		/// <summary>
		/// Set once a page comes back empty; it blocks scroll-triggered loads until paging
		/// restarts.
		/// </summary>
		protected bool m_bNoMoreElem;
		protected BaseAdapter m_baBaseAdapter;
		protected bool m_bSelectContractActive = true;
		/// <summary>
		/// Stays true until a non-empty first page has built the adapter; subclasses check it to
		/// choose between building a new list and appending to the old one.
		/// </summary>
		protected bool m_bFirstTime = true;
		protected List<T> m_lListInformation;
		protected PullToRefresharp.Android.Widget.ListView m_lListView;

		protected abstract void GetAndFillInformations();

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (savedInstanceState != null) {
				AppActivityRestoreManager.InitApp (this, savedInstanceState);
			}
			// Subclasses may call InitUIContent again, and each call wires listeners onto the
			// newly inflated list view.
			InitUIContent();
		}

		protected void InitUIContent()
		{
			SetContentView(Resource.Layout.Frag_Images_list);

			m_lListView = FindViewById <PullToRefresharp.Android.Widget.ListView> (Resource.Id.FullList);
			m_lListView.RefreshActivated += RefreshMyContent;
			m_lListView.ScrollStateChanged += (sender, e) => OnScrollStateChange(e.ScrollState);
			m_lListView.DividerHeight = 20;

			// Clear mode blanks the divider's pixels whatever the filter colour, so the 20-pixel
			// divider shows as a transparent gap between rows.
			m_lListView.Divider.SetColorFilter (Android.Graphics.Color.Green, Android.Graphics.PorterDuff.Mode.Clear);
		}

		protected void SetListEmptyView()
		{
			RunOnUiThread(() => { 
				// This replaces the whole layout, so the list view and its listeners are gone from
				// the screen until InitUIContent runs again.
				SetContentView(Resource.Layout.Frag_Images_list_empty);
			});
		}

		protected void ShowErrorDialog()
		{
			Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", Resources.GetString (Resource.String.generic_error), (s,e) => {
				Finish ();
			});
		}

		void RefreshMyContent (object sender, EventArgs e)
		{
			// The refresh indicator is cleared straight away, before the queued load has finished.
			RunOnUiThread(() => { 
				RestartPaging();
				m_lListView.OnRefreshCompleted();
			});
		}

		/// <summary>
		/// Resetting the paging state makes the next load rebuild from page 0.
		/// </summary>
		void RestartPaging()
		{
			m_iPageCount = 0;
			m_bNoMoreElem = false;
			m_bFirstTime = true;
			// With m_bFirstTime true, the next successful page builds a fresh list and adapter
			// instead of appending to the old ones.
			GetAndFillInformations();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			AndHUD.Shared.Dismiss (this);
		}

		protected void CheckContractMustSelect ()
		{
			// A null or empty contract code sends the user to the picker, and the first load waits
			// for the picker's result.
			if (String.IsNullOrEmpty (FrontController.Instance.ContractCodeSelected)) {
				StartActivityForResult (typeof (QuanefenActiveContractsActivity), ParamsInfo.PK_CONTRACT_MUST_SELECT);
			} else {
				GetAndFillInformations ();
			}
		}

		protected void PerformConnectionLost()
		{
			StartActivityForResult (typeof (QuanefenConnectionLostActivity), ParamsInfo.PK_CONNECTION_LOST);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			
			if (requestCode == ParamsInfo.PK_CONNECTION_LOST) {
				GetAndFillInformations ();
			} else if (requestCode == ParamsInfo.PK_CONTRACT_SELECT) {
				if (resultCode == Result.Ok) {
					// Another contract's list starts over from its first page.
					RestartPaging ();
				}
			}else if (requestCode == ParamsInfo.PK_CONTRACT_MUST_SELECT) {
				if (resultCode == Result.Ok) {
					RestartPaging ();
				} else if (resultCode == Result.Canceled) {
					Finish ();
				}
			}
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			if (m_bSelectContractActive == true) {
				MenuInflater.Inflate (Resource.Menu.Menu_Quanefen_Contract, menu);
			}
			return base.OnCreateOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
				case Android.Resource.Id.Home:
					Finish ();
					return true;
				case Resource.Id.item_contract_select:
					StartActivityForResult (typeof (QuanefenActiveContractsActivity), ParamsInfo.PK_CONTRACT_SELECT);
					return true;
			}
			return base.OnOptionsItemSelected (item);
		}

		protected void OnScrollStateChange(ScrollState iScrollState)
		{
			// Fires only when scrolling stops with the last row visible; with 20 rows, for
			// example, LastVisiblePosition must be 19.
			if (iScrollState == ScrollState.Idle && m_lListView.LastVisiblePosition == m_lListView.Adapter.Count - 1
			    && !m_bNoMoreElem) {
				m_iPageCount++;
				GetAndFillInformations ();
			}
		}
	}
}

/*
 * The base for paged list screens built on SLActivity. It sets up a pull-to-refresh list view and
 * the PK_PAGECOUNT parameter, and subclasses hand each page to PerformRequestListResult. The first
 * non-empty page installs the adapter and starts m_lListInformation, and later pages append to it.
 * Scrolling to the last row while idle requests the next page. Pull-to-refresh resets the counter
 * and flags and requests page 0 again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using PullToRefresharp.Android.Widget;
using Core_2;

namespace QuaroTix
{
	/// <summary>
	/// SLink list activity.
	/// </summary>
	[Activity (Label = "@string/app_name" ,Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public abstract class SLListActivity<T> : SLActivity
	{
		/// <summary>
		/// A zero-based page index, sent as the PK_PAGECOUNT parameter.
		/// </summary>
		protected int m_iPageCount;
		protected bool m_bFirstTime = true;
		/// <summary>
		/// Set once a page comes back with no elements, which stops scroll-triggered loads until a
		/// refresh.
		/// </summary>
		protected bool m_bNoMoreElem = false;
		protected bool m_bSelectContractActive = true;
		protected BaseAdapter m_baBaseAdapter;
		protected List<T> m_lListInformation;
		protected PullToRefresharp.Android.Widget.ListView m_lListView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView (Resource.Layout.lv_layout);
			m_lListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.listView);
			m_lListView.RefreshActivated += RefreshMyContent;

			m_lListView.ScrollStateChanged += (sender, e) =>
			{
				
				this.OnScrollStateChange(e.ScrollState);
			};

			m_lListView.DividerHeight = 20;
			// PorterDuff Clear makes the divider transparent, leaving 20-pixel gaps between rows.
			m_lListView.Divider.SetColorFilter (Color.Green, PorterDuff.Mode.Clear);
			m_InfoData = new InformationData ();
			// A subclass that then calls GetAndFillInformations with null args replaces this
			// object, so that first request carries no page parameter. The scroll and refresh
			// paths re-create and re-add it.
			m_InfoData.AddParam (ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());
		}

		protected void SetListEmptyView()
		{
			RunOnUiThread(() =>
			{
				this.SetContentView(Resource.Layout.empty);
			});
		}

		protected void PerformRequestListResult(ResponseResult iResponseResult, Boolean iEmpty, List<T> iElements, BaseAdapter<T> iBaseAdapter) {
			// While m_bFirstTime is set, an empty response swaps in the empty layout and keeps the
			// flag set. The first non-empty response copies the elements and attaches the adapter.
			if (m_bFirstTime)
			{
				if (iEmpty)
				{
					SetListEmptyView();
				}
				else
				{
					m_bFirstTime = false;
					m_lListInformation = new List<T>();
					m_lListInformation.AddRange(iElements);
					m_baBaseAdapter = iBaseAdapter;
					m_lListView.Adapter = m_baBaseAdapter;
				}
			}
			else
			{
				m_lListInformation.AddRange(iElements);
			}

			// For example, if page 3 returns 0 items, m_bNoMoreElem is set and scrolling to the
			// end no longer asks for page 4.
			if (iElements.Count == 0)
			{
				m_bNoMoreElem = true;
			}

			if (m_baBaseAdapter != null)
			{
				m_baBaseAdapter.NotifyDataSetChanged();
			}
		}

		/// <summary>
		/// Refreshs the my content.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void RefreshMyContent(object sender, EventArgs e)
		{
			RunOnUiThread(() =>
			{
				// Back to page 0 with both flags reset, so the next response is handled as a first
				// page and reinstalls the adapter.
				m_iPageCount = 0;
				m_bNoMoreElem = false;
				m_bFirstTime = true;
				if (m_InfoData != null)
				{
					m_InfoData.RemoveParam(ParamsInfo.PK_PAGECOUNT);
					m_InfoData.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());
				}
				GetAndFillInformations(m_CommandRequest, m_InfoData);
				// The refresh indicator is closed as soon as the request is queued, not when the
				// response arrives.
				m_lListView.OnRefreshCompleted();
			});
		}

		/// <summary>
		/// Ons the scroll state change.
		/// </summary>
		/// <param name="iScrollState">I scroll state.</param>
		protected void OnScrollStateChange(Android.Widget.ScrollState iScrollState)
		{
			if (iScrollState == global::Android.Widget.ScrollState.Idle)
			{
				// Fires only when the last adapter row is visible. For example, with 20 rows
				// LastVisiblePosition must be 19.
				if (m_lListView.Adapter != null && m_lListView.LastVisiblePosition == m_lListView.Adapter.Count - 1 && !m_bNoMoreElem)
				{
					m_iPageCount++;
					if (m_InfoData == null)
						m_InfoData = new InformationData();
					m_InfoData.RemoveParam(ParamsInfo.PK_PAGECOUNT);
					m_InfoData.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());
					GetAndFillInformations(m_CommandRequest, m_InfoData);
				}
			}
		}
	}
}

/*
 * Lists the user's segnalations with paging and pull-to-refresh inherited from SLListActivity.
 * OnCreate sets the title and requests the list. PerformRequestResult passes the response's list,
 * its IsEmpty flag and a new SengnalationListAdapter to PerformRequestListResult. The adapter
 * inflates rows, caches their views in an ItemSegnalationHolder kept in the row's Tag, and binds
 * the texts and two images through Universal Image Loader. Tapping a row opens
 * MySegnalationDetailActivity with that item's ID.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Core;
using Core_2;
using Java.Lang;
using Object = Java.Lang.Object;
using ImageLoader = Com.Nostra13.Universalimageloader.Core.ImageLoader;
namespace QuaroTix
{
	[Activity (Label = "@string/app_name" ,Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class MySegnalationActivityList : SLListActivity<SegnalationStateInformation>
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Title = Resources.GetString(Resource.String.mysegnalations_title);
			GetAndFillInformations(CommandType.COMMANDREQUEST.CR_ASYNC_GETMYSEGNALATIONSLIST, null);
		}

		protected override void PerformRequestResult(ResponseResult iResponseResult)
		{
			// The as-casts assume a MySegnalationsResponseResult; any other type yields null and a
			// NullReferenceException. An adapter is built for each response, but
			// PerformRequestListResult installs one only on a first non-empty page.
			PerformRequestListResult(iResponseResult, ((iResponseResult as MySegnalationsResponseResult).IsEmpty), (iResponseResult as MySegnalationsResponseResult).data.list, new SengnalationListAdapter(this, (iResponseResult as MySegnalationsResponseResult).data.list));
		}

		protected override void PerformErrorRequestResult(ResponseResult iResponseResult)
		{
		}
	}

	#region SengnalationListAdapter
	/// <summary>
	/// A view holder kept in a row's Tag, so recycled rows skip FindViewById. Id is rewritten on
	/// every bind, so the click handler, attached once per inflated view, opens the item the row
	/// currently shows.
	/// </summary>
	public class ItemSegnalationHolder : Object
	{
		public TextView Title;
		public TextView StateDescription;
		public TextView Date;
		public ImageView ImgIcon;
		public ImageView ImgState;
		public string Id;

		public LinearLayout ClickableArea;
	}

	public class SengnalationListAdapter : BaseAdapter<SegnalationStateInformation>
	{
		private List<SegnalationStateInformation> m_lListItems;
		private Activity m_aContext;

		public SengnalationListAdapter(Activity iContext, List<SegnalationStateInformation> iListItems) : base()
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
		}

		/// <summary>
		/// The row position serves as the item ID.
		/// </summary>
		public override long GetItemId(int iPosition)
		{
			return iPosition;
		}

		public override SegnalationStateInformation this[int iPosition]
		{
			get { return m_lListItems[iPosition]; }
		}

		public override int Count
		{
			get { return m_lListItems.Count; }
		}

		public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
		{
			ItemSegnalationHolder catHolder;
			SegnalationStateInformation item = m_lListItems[iPosition];

			// A view is inflated and wired only when Android supplies no recycled view. Otherwise
			// the holder is read back from Tag.
			if (iConvertView == null)
			{
				if (!Quanefen_ScreenUtility.IsTablet (m_aContext))
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.row_mysegnalation_detail, null);
				else
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.row_mysegnalation_detail, null);
				catHolder = new ItemSegnalationHolder();
				catHolder.ImgIcon = iConvertView.FindViewById<ImageView>(Resource.Id.dbdicon);
				catHolder.ImgState = iConvertView.FindViewById<ImageView>(Resource.Id.rcgrSegnalationState);
				catHolder.Date = iConvertView.FindViewById<TextView>(Resource.Id.rcgrSegnalationDate);
				catHolder.Title = iConvertView.FindViewById<TextView>(Resource.Id.rcgrSegnalationTitle);
				catHolder.StateDescription = iConvertView.FindViewById<TextView>(Resource.Id.rcgrSegnalationStateDescription);
				catHolder.ClickableArea = iConvertView.FindViewById<LinearLayout>(Resource.Id.dbdlayoutlinearlayout);

				iConvertView.Tag =  catHolder;

				// Reads catHolder.Id when clicked rather than when wired, so the handler follows
				// later rebinds of the recycled row.
				catHolder.ClickableArea.Click += delegate {

					Intent _intentOpenActivity = new Intent(m_aContext, typeof(MySegnalationDetailActivity));										
					_intentOpenActivity.PutExtra(ParamsInfo.PK_SEGNALATION_ID, catHolder.Id);
					m_aContext.StartActivity(_intentOpenActivity);
				};
			}
			else
			{
				catHolder = (ItemSegnalationHolder)iConvertView.Tag;
			}
			catHolder.Id = item.ID;
			catHolder.Title.Text = item.Title;
			catHolder.Date.Text = item.Date;
			catHolder.StateDescription.Text = item.StateDescription;
			// Both images go through the shared ImageLoader instance, with ImgSource and State
			// passed as image URIs.
			ImageLoader.Instance.DisplayImage (item.ImgSource, catHolder.ImgIcon);
			ImageLoader.Instance.DisplayImage(item.State, catHolder.ImgState);

			return iConvertView;
		}
	}
	#endregion
}

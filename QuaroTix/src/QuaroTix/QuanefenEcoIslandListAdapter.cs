/*
 * Turns eco-island delivery records into list rows, inflating a phone or tablet layout for new
 * rows and reusing recycled ones through a holder kept in each row's Tag. The view lookups
 * therefore happen once per inflated row, and every bind only copies the item's fields into the
 * stored text views.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using QuaroTix;
using Core_2;
using Java.Lang;
using ZXing.Common;
using ZXing;
using Android.Views.InputMethods;
using AndroidHUD;
using Android.Content.PM;
using Android.Content.Res;

namespace QuaroTix
{
	/// <summary>
	/// Caches one row's text views; it extends Java.Lang.Object so it can be stored in View.Tag.
	/// </summary>
	public class ItemEcoIslandtHolder : Java.Lang.Object
	{
		public TextView Descr;
		public TextView Address1;
		public TextView Date;
		public TextView Points;
		public TextView Quantity;
	}

	public class QuanefenEcoIslandListAdapter : BaseAdapter<EcoIslandInformation>
	{
		List<EcoIslandInformation> m_lListItems;
		Activity m_aContext;
		public QuanefenEcoIslandListAdapter(Activity iContext, List<EcoIslandInformation> iListItems)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
		}
		public override long GetItemId(int iPosition)
		{
			return iPosition;
		}
		public override EcoIslandInformation this[int iPosition]
		{
			get { return m_lListItems[iPosition]; }
		}
		public override int Count
		{
			get { return m_lListItems.Count; }
		}
		public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
		{
			var item = m_lListItems[iPosition];
			ItemEcoIslandtHolder holder;
			// A null convert view means no recycled row is available; otherwise the row and its
			// holder are reused as they are.
			if (iConvertView == null)
			{
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.EcoIslandListRow, null);
				}
				else
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.EcoIslandListRowTablet, null);
				}
				holder = new ItemEcoIslandtHolder();
				holder.Descr = iConvertView.FindViewById<TextView>(Resource.Id.descr);
				holder.Address1 = iConvertView.FindViewById<TextView>(Resource.Id.address1);
				holder.Date = iConvertView.FindViewById<TextView>(Resource.Id.deliveryDate);
				holder.Quantity = iConvertView.FindViewById<TextView>(Resource.Id.distance);
				holder.Points = iConvertView.FindViewById<TextView>(Resource.Id.time);

				iConvertView.Tag = holder;
			}
			else
				holder = (ItemEcoIslandtHolder)iConvertView.Tag;

			// Address and town go on two lines: for example, address "Street 1" and town "Town"
			// give "Street 1\nTown".
			holder.Address1.Text = item.address + "\n" + item.town;
			holder.Descr.Text = item.description;
			holder.Points.Text = item.points;
			holder.Date.Text = item.delivery_date;
			holder.Quantity.Text = item.quantity;

			return iConvertView;
		}

	}
}

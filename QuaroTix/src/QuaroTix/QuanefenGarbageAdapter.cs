/*
 * Turns garbage-collection records into list rows on phone or tablet layouts. For a new row, its
 * views are looked up once into a holder stored in the row's Tag, and the hour and user-id views
 * and their icons are hidden at that point. Recycled rows reuse the holder and only receive the
 * current item's text and image.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Com.Nostra13.Universalimageloader.Core;
using Android.Graphics;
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
	/// View references for one row, kept in View.Tag, which requires a Java.Lang.Object.
	/// </summary>
	public class ItemGarbageHolder : Java.Lang.Object
	{
		public TextView Address1;
		public TextView DeliveryDate;
		public TextView BarCode;
		public TextView Hour;
		public TextView Weight;
		public TextView IDUser;
		public TextView Description;
		public ImageView ImageIcon;
	}

	public class QuanefenGarbageAdapter : BaseAdapter<GarbageInformation>
	{
		List<GarbageInformation> m_lListItems;
		Activity m_aContext;
		public QuanefenGarbageAdapter(Activity iContext, List<GarbageInformation> iListItems)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
		}
		public override long GetItemId(int iPosition)
		{
			return iPosition;
		}
		public override GarbageInformation this[int iPosition]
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
			ItemGarbageHolder holder;
			if (iConvertView == null)
			{
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.GarbageListRow, null);
				}
				else
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.GarbageListRowTablet, null);
				}
				holder = new ItemGarbageHolder();
				holder.Address1 = iConvertView.FindViewById<TextView>(Resource.Id.address1);
				holder.DeliveryDate = iConvertView.FindViewById<TextView>(Resource.Id.deliveryDate);
				holder.BarCode = iConvertView.FindViewById<TextView>(Resource.Id.barCode);
				holder.Hour = iConvertView.FindViewById<TextView>(Resource.Id.hour);
				holder.Weight = iConvertView.FindViewById<TextView>(Resource.Id.weight);
				holder.IDUser = iConvertView.FindViewById<TextView>(Resource.Id.idUser);
				holder.Description = iConvertView.FindViewById<TextView>(Resource.Id.descr);
				holder.ImageIcon = iConvertView.FindViewById<ImageView>(Resource.Id.LineIcon);
				// Hidden only on inflation. The binding below never shows them again, so they stay
				// hidden for the row's whole life, while Hour still receives its text.
				holder.Hour.Visibility = ViewStates.Invisible;
				holder.IDUser.Visibility = ViewStates.Invisible;
				iConvertView.FindViewById<ImageView>(Resource.Id.hourIcon).Visibility = ViewStates.Invisible;
				iConvertView.FindViewById<ImageView>(Resource.Id.userId).Visibility = ViewStates.Invisible;

				iConvertView.Tag = holder;
			}
			else
				holder = (ItemGarbageHolder)iConvertView.Tag;

			// Combines name, consumer id and address: for example, "Name", "42" and "Street 1"
			// give "Name (42) \nStreet 1", with a space before the line break.
			holder.Address1.Text = item.surname_name + " (" + item.id_consumer + ") \n" + item.address;
			string sData = item.take_date;
			holder.DeliveryDate.Text = sData;
			holder.BarCode.Text = item.bar_code;
			// Called on every bind, so a recycled row's icon is replaced by the current item's
			// image, which Universal Image Loader fetches from item.img.
			ImageLoader.Instance.DisplayImage(item.img, holder.ImageIcon);
			holder.Hour.Text = item.take_time;

			holder.Weight.Text = item.quantity;
			holder.Description.Text = item.description;
			return iConvertView;
		}

	}
}

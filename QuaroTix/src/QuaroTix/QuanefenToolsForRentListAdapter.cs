/*
 * Turns tools-for-rent records into list rows on phone or tablet layouts. Each new row's views are
 * looked up once into a holder stored in its Tag, and the holder is reused for recycled rows.
 * Every bind copies the item's text, makes the consumer-id and barcode sections visible or gone
 * depending on whether those values are present, and loads the item's image into the row icon.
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
	/// View references for one row, including the wrapping layouts whose visibility the adapter
	/// switches per item.
	/// </summary>
	public class ItemToolsForRentHolder : Java.Lang.Object
	{
		public TextView Address1;
		public TextView DeliveryDate;
		public TextView BarCode;
		public TextView Description;
		public TextView IDUser;
		public ImageView ImageIcon;
		public ImageView BarCodeIcon;
		public ImageView IDUserIcon;
		public LinearLayout BarcodeLinearLayout;
		public LinearLayout IDUserLinearLayout;
	}

	public class QuanefenToolsForRentListAdapter : BaseAdapter<ToolForRentInformation>
	{
		List<ToolForRentInformation> m_lListItems;
		Activity m_aContext;
		public QuanefenToolsForRentListAdapter(Activity iContext, List<ToolForRentInformation> iListItems)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
		}
		public override long GetItemId(int iPosition)
		{
			return iPosition;
		}
		public override ToolForRentInformation this[int iPosition]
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
			ItemToolsForRentHolder holder;
			if (iConvertView == null)
			{
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext))
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ToolsForRentListRow, null);
				}
				else
				{
					iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ToolsForRentListRowTablet, null);
				}
				holder = new ItemToolsForRentHolder();
				holder.Address1 = iConvertView.FindViewById<TextView>(Resource.Id.address1);
				holder.DeliveryDate = iConvertView.FindViewById<TextView>(Resource.Id.deliveryDate);
				holder.BarCode = iConvertView.FindViewById<TextView>(Resource.Id.barCode);
				holder.IDUser = iConvertView.FindViewById<TextView>(Resource.Id.idUser);
				holder.Description = iConvertView.FindViewById<TextView>(Resource.Id.descr);
				holder.ImageIcon = iConvertView.FindViewById<ImageView>(Resource.Id.LineIcon);
				holder.BarCodeIcon = iConvertView.FindViewById<ImageView>(Resource.Id.barcodeIcon);
				holder.IDUserIcon = iConvertView.FindViewById<ImageView>(Resource.Id.userId);
				holder.BarcodeLinearLayout = iConvertView.FindViewById<LinearLayout>(Resource.Id.barcodeLinearLayout);
				holder.IDUserLinearLayout = iConvertView.FindViewById<LinearLayout>(Resource.Id.idUserLinearLayout);

				iConvertView.Tag = holder;
			}
			else
				holder = (ItemToolsForRentHolder)iConvertView.Tag;

			// Two lines, name then address: "Name" and "Street 1" give "Name\nStreet 1".
			holder.Address1.Text = item.surname_name + "\n" + item.address;
			string sData = item.delivery;
			holder.DeliveryDate.Text = sData;
			holder.BarCode.Text = item.bar_code;
			holder.Description.Text = item.description;
			holder.IDUser.Text = item.id_consumer;
			// Both branches are needed because rows are recycled: a row that hid the section for
			// an item without a consumer id must show it again for one that has it. Gone, unlike
			// Invisible, removes the section's space, so an empty id leaves no blank gap.
			if (string.IsNullOrEmpty(item.id_consumer))
			{
				holder.IDUserLinearLayout.Visibility = ViewStates.Gone;
			}
			else {
				holder.IDUserLinearLayout.Visibility = ViewStates.Visible;
			}

			// Same rule for the barcode: null or an empty string collapses the section, and any
			// other value, even whitespace, shows it.
			if (string.IsNullOrEmpty(item.bar_code))
			{
				holder.BarcodeLinearLayout.Visibility = ViewStates.Gone;
			}
			else {
				holder.BarcodeLinearLayout.Visibility = ViewStates.Visible;
			}

			// Run on each bind, so a recycled row's old icon is replaced with the current item's
			// image from item.img.
			ImageLoader.Instance.DisplayImage(item.img, holder.ImageIcon);

			return iConvertView;
		}

	}
}

/*
 * Binds auto-distributor entries to list rows using the view-holder pattern. The adapter reads
 * straight from the list it was given, so rows the owning activity adds to that list appear after
 * NotifyDataSetChanged. GetView inflates a phone or tablet row layout only when no recycled view
 * is supplied. It caches the row's text views in a holder stored in the view's Tag and refills
 * every field on each call.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Core_2;

namespace QuaroTix
{
	/// <summary>
	/// Holds the text views of one row so recycled rows skip FindViewById; it derives from
	/// Java.Lang.Object so it can be stored in a view's Tag.
	/// </summary>
	public class ItemAutoDistrHolder : Java.Lang.Object
	{
		public TextView Address;
		public TextView DeliveryDate;
		public TextView CosumerID;
		public TextView Title;
		public TextView Quantity;
		public TextView Description;
	}

	public class QuanefenAutoDistributorListAdapter : BaseAdapter<AutoDistributorInformation>
	{
		private List<AutoDistributorInformation> m_lListItems;
		private Activity m_aContext;

		public QuanefenAutoDistributorListAdapter (Activity iContext,  List < AutoDistributorInformation > iListItems)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
		}

		public override long GetItemId (int iPosition)
		{
			// The position doubles as the id, so an id only stays tied to an item while the list
			// keeps its order.
			return iPosition;
		}

		public override AutoDistributorInformation this [int iPosition] {
			get { return m_lListItems [iPosition]; }
		}

		public override int Count {
			get { return m_lListItems.Count; }
		}

		public override View GetView (int iPosition, View iConvertView, ViewGroup iParent)
		{
			AutoDistributorInformation item = m_lListItems [iPosition];
			ItemAutoDistrHolder lHolder = null;
			
			// A recycled view already carries its holder in Tag, so inflation and view lookups
			// happen only for new views.
			if (iConvertView == null) {
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext)) {
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Autodistributor_list_Item, null);
				} else {
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Autodistributor_list_Item_Tablet, null);
				}

				lHolder = new ItemAutoDistrHolder ();
				lHolder.Address = iConvertView.FindViewById <TextView> (Resource.Id.Address);
				lHolder.DeliveryDate = iConvertView.FindViewById <TextView> (Resource.Id.DeliveryDate);
				lHolder.Title = iConvertView.FindViewById <TextView> (Resource.Id.title);
				lHolder.CosumerID = iConvertView.FindViewById <TextView> (Resource.Id.CosumerID);
				lHolder.Quantity = iConvertView.FindViewById <TextView> (Resource.Id.Quantity);
				lHolder.Description = iConvertView.FindViewById <TextView> (Resource.Id.Description);

				iConvertView.Tag = lHolder;
			} else {
				lHolder = iConvertView.Tag as ItemAutoDistrHolder;
			}

			// Every field is set on each call, so no value from the row's previous use is left
			// behind; address and town are joined by one space.
			lHolder.Address.Text = item.address + " " + item.town;
			lHolder.CosumerID.Text = item.id_consumer;
			lHolder.Quantity.Text = item.quantity;
			lHolder.Description.Text = item.description;
			lHolder.DeliveryDate.Text = item.take_date;
			lHolder.Title.Text = item.title;

			return iConvertView;
		}
	}
}

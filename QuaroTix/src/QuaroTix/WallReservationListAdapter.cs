/*
 * Supplies wall reservations to an Android list view, showing each as a row with the buyer and
 * booking time. An empty list gets one placeholder item flagged VoidListItem, which renders as a
 * message row instead. Normal rows keep their text views in a holder stored in the view's Tag.
 */
using System;
using Android.App;
using Android.Widget;
using System.Collections.Generic;
using Android.Views;
using Core;

namespace QuaroTix
{
	public class WallReservationListAdapter : BaseAdapter<WallReservation>
	{
		List<WallReservation> m_Items;
		private Activity m_Context;

		public WallReservationListAdapter(Activity i_Context, List<WallReservation> i_Items)
		{
			m_Context = i_Context;
			m_Items = i_Items;
			// The placeholder goes into the caller's own list, so Count reports 1 for an empty
			// input.
			if (m_Items.Count == 0)
			{
				m_Items.Add(new WallReservation { VoidListItem = true });
			}
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			WallReservation item = m_Items[position];
			View view = convertView;

			// Placeholder rows are inflated fresh each time, ignoring convertView and setting no
			// Tag.
			if (m_Items[position].VoidListItem == true)
			{
				view = m_Context.LayoutInflater.Inflate(Resource.Layout.search_message_list_row, null);
				view.FindViewById <TextView>(Resource.Id.messageTextView).SetText(Resource.String.noOtherMessages);
				return view;
			}

			if (view == null)
			{
				view = m_Context.LayoutInflater.Inflate(Resource.Layout.wall_reservation_list_row, null);
				
				ReservationRowHolder holder = new ReservationRowHolder();
				holder.Title = view.FindViewById<TextView>(Resource.Id.productTitleTextView);
				holder.Subtitle = view.FindViewById<TextView>(Resource.Id.categoryAndLocationTextView);
				
				view.Tag = holder;
			}

			ReservationRowHolder tag = (ReservationRowHolder)view.Tag;
			
			// A recycled placeholder view carries no holder, so its text is left unset.
			if (tag != null)
			{
				tag.Title.Text = item.Buyer;
				tag.Subtitle.Text = item.BookingTime;
			}

			return view;
		}


		public void AddItems(List<WallReservation> i_Items)
		{
			m_Items.AddRange(i_Items);
			this.NotifyDataSetChanged();
		}

		public void RemoveItemByPosition(int i_Pos)
		{
			m_Items.RemoveAt(i_Pos);
			this.NotifyDataSetChanged();
		}

		/// <summary>
		/// The position doubles as the id, so ids shift after RemoveItemByPosition.
		/// </summary>
		public override long GetItemId(int i_Position)
		{
			return i_Position;
		}

		public override WallReservation this[int i_Position]
		{
			get { return m_Items[i_Position]; }
		}

		public override int Count
		{
			get { return m_Items.Count; }
		}
	}
}

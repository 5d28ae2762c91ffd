/*
 * Adapts a list of wall items to list rows, and puts a single placeholder row in an empty list.
 * The placeholder shows a message that depends on the wall mode, while normal rows reuse a view
 * holder kept in the view's Tag. AddItems appends a later page and drops the placeholder once real
 * items arrive. m_bIsVoid records whether the row built last was the placeholder, and WallActivity
 * reads it before opening an item.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Core;
using Java.Lang;
using Com.Nostra13.Universalimageloader.Core;
using ListView = PullToRefresharp.Android.Widget.ListView;

namespace QuaroTix
{
    public class WallItemListAdapter : BaseAdapter<WallListItem>
    {
        /// <summary>
        /// This is the list the caller passed, not a copy, so adding the placeholder and calling
        /// AddItems also change the caller's list.
        /// </summary>
        List<WallListItem> m_Items;
        Activity m_Context;
        WallActivity.WALL_MODE m_WallMode;
        /// <summary>
        /// Rewritten by each GetView call according to the row just built.
        /// </summary>
        public bool m_bIsVoid = false;

        public WallItemListAdapter(Activity i_Context, List<WallListItem> i_Items,WallActivity.WALL_MODE i_WallMode) : base()
        {
            m_Context = i_Context;
            m_Items = i_Items;
            m_WallMode = i_WallMode;
            // An empty list gets one placeholder entry, so Count is 1 and the empty message row is
            // drawn.
            if (m_Items.Count == 0) m_Items.Add(new WallListItem(){ VoidListItem = true });
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {     
            var item = m_Items[position];
            View view = convertView;
            // The placeholder view is inflated fresh each time and gets no holder, so it is never
            // picked up for reuse below.
            if (m_Items[position].VoidListItem == true)
            {
                this.m_bIsVoid = true;
                view = m_Context.LayoutInflater.Inflate(Resource.Layout.no_list_item_wall_cell, null);
                if (m_WallMode == WallActivity.WALL_MODE.SEARCH)
                {
                    ((TextView)view.FindViewById(Resource.Id.no_list_item_wall_cell_title)).SetText(Resource.String.no_search_results);
                }
                else
                {
                    ((TextView)view.FindViewById(Resource.Id.no_list_item_wall_cell_title)).SetText(Resource.String.no_all_results);
                }
            }
            else
            {
                this.m_bIsVoid = false;
                WallItemRowHolder holder;
                // A recycled view is reused only if its Tag is a row holder. A placeholder view
                // fails this test and a new item cell is inflated.
                if (view == null || !(view.Tag is WallItemRowHolder))
                {
                    view = m_Context.LayoutInflater.Inflate(Resource.Layout.wall_item_cell, null);
                    holder = new WallItemRowHolder();
                    holder.Title = view.FindViewById<TextView>(Resource.Id.wall_item_cell_title);
                    holder.Subtitle = view.FindViewById<TextView>(Resource.Id.wall_item_cell_subtitle);
                    holder.Image = view.FindViewById<ImageView>(Resource.Id.wall_item_cell_icon);
                    view.Tag = holder;
                }
                else
                {
                    holder = (WallItemRowHolder) view.Tag;
                }
                if (holder != null)
                {
                    holder.Title.Text = item.Title;
                    holder.Subtitle.Text = item.Town;
                    ImageLoader.Instance.DisplayImage(item.ImgURL, holder.Image);
                }
            }

            return view;
        }

        /// <summary>
        /// The placeholder is removed only when the new page has items. For example, [placeholder]
        /// plus 3 items gives 3 rows, while [placeholder] plus 0 items keeps the single
        /// placeholder.
        /// </summary>
        public void AddItems(List<WallListItem> i_Items)
        {
            if (i_Items.Count > 0) m_Items.RemoveAll(x => x.VoidListItem == true);
            m_Items.AddRange(i_Items);
            NotifyDataSetChanged();
        }

        #region Override base methods

        /// <summary>
        /// The row position serves as the id.
        /// </summary>
        public override long GetItemId(int i_Position)
        {
            return i_Position;
        }

        public override WallListItem this[int i_Position]
        {
            get { return m_Items[i_Position]; }
        }

        public override int Count
        {
            get
            {
                return m_Items.Count;
            }
        }
        #endregion

        /// <summary>
        /// Joins address and town with a comma, e.g. "1 Main St" and "Springfield" give "1 Main St,
        /// Springfield".
        /// </summary>
        private string FormatAddress(string i_Address, string i_Town)
        {
            return string.Format("{0}, {1}", i_Address, i_Town);
        }
    }


    /// <summary>
    /// Derives from Java.Lang.Object so an instance can be stored in View.Tag.
    /// </summary>
    public class WallItemRowHolder : Java.Lang.Object
    {
        public TextView Title;
        public TextView Subtitle;
        public ImageView Image;
    }
}

/*
 * List adapter that shows each form answer's text in a single-choice row, using one of two
 * platform row layouts chosen at construction. Row views are recycled. A holder stored in the
 * view's Tag means the title view is looked up only when a row is first inflated.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace QuaroTix
{
    public class TypeListAdapter : BaseAdapter<Core.FormAnswer>
    {
        public enum FORM_ANSWER_CEL_TYPE { LARGE, THIN };

        List<Core.FormAnswer> Items;
        Activity Context;
        /// <summary>
        /// Fixed for the adapter's lifetime, so a recycled convertView always has the layout this
        /// adapter inflates.
        /// </summary>
        private FORM_ANSWER_CEL_TYPE m_CellType;

        public TypeListAdapter(Activity iContext, List<Core.FormAnswer> iItems, FORM_ANSWER_CEL_TYPE i_CellType = FORM_ANSWER_CEL_TYPE.THIN)
        {
            this.Context = iContext;
            this.Items = iItems;
            m_CellType = i_CellType;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView; // re-use an existing view, if one is available
            TypeRowHolder holder;

            if (view == null) // otherwise create a new one
            {
                // Both platform layouts expose their label with the id Text1, so the holder lookup
                // works for either cell type.
                if (m_CellType == FORM_ANSWER_CEL_TYPE.LARGE)
                    view = Context.LayoutInflater.Inflate(Android.Resource.Layout.SelectDialogSingleChoice, null);
                else
                    view = Context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItemSingleChoice, null);
                holder = new TypeRowHolder();
                holder.Title = view.FindViewById<TextView>(Android.Resource.Id.Text1);
                view.Tag = holder;
            }
            else
            {
               holder = view.Tag as TypeRowHolder;
            }

            holder.Title.Text = Items[position].Answer;

            return view;
        }
        public override long GetItemId(int position)
        {
            // Ids are just positions, so they change whenever the list changes.
            return position;
        }
        public override Core.FormAnswer this[int position]
        {
            get
            {
                return Items[position];
            }
        }
        public override int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag accepts only Java objects.
        /// </summary>
        class TypeRowHolder : Java.Lang.Object
        {
            public TextView Title;
        }
    }
}

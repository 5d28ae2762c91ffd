/*
 * Binds CityDescription items to list_city_row rows and reuses recycled rows through a holder kept
 * in each row's Tag. The check icon appears only on the row whose idtown equals the id given to
 * the constructor.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Graphics;

using Core_2;
using Android.Content;

using Android.Content.Res;

namespace QuaroTix
{
    /// <summary>
    /// Extends Java.Lang.Object so that it can be stored in View.Tag.
    /// </summary>
    public class ItemCityHolder : Java.Lang.Object
    {
        public TextView CityName;

        public ImageView ImgChecked;    

    }

    public class QuanefenCityListAdapter : BaseAdapter<CityDescription>
    {
        private List<CityDescription> m_lListItems;

        private Activity m_aContext;

        private String m_sCityID;

        public QuanefenCityListAdapter(Activity iContext, List<CityDescription> iListItems, String iCityIDChecked)

        {
            // The list is kept by reference, so items the activity appends show up after
            // NotifyDataSetChanged.
            m_lListItems = iListItems;

            m_aContext = iContext;

            m_sCityID = iCityIDChecked;

        }


        /// <summary>
        /// The position doubles as the item id.
        /// </summary>
        public override long GetItemId(int iPosition)
        {
            return iPosition;
        }

        public override CityDescription this[int iPosition] { get { return m_lListItems[iPosition]; } }

        public override int Count { get { return m_lListItems.Count; } }

        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {

            CityDescription l_cdDetail = m_lListItems[iPosition];

            ItemCityHolder l_iicCell;


            if (iConvertView == null)
            {
                // A row is inflated only when there is no recycled view to reuse.
                iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.list_city_row, null);

                l_iicCell = new ItemCityHolder();

                l_iicCell.CityName = iConvertView.FindViewById<TextView>(Resource.Id.txtCityName);
                l_iicCell.ImgChecked = iConvertView.FindViewById<ImageView>(Resource.Id.ivCityChecked);

                iConvertView.Tag = l_iicCell;
            }
            else
            {
                l_iicCell = (ItemCityHolder)iConvertView.Tag;
            }

            l_iicCell.CityName.Text = l_cdDetail.label;


            // Reset first, because a recycled row may still show the check mark from the city it
            // held before.
            l_iicCell.ImgChecked.Visibility = Android.Views.ViewStates.Invisible;

            if (l_cdDetail.idtown == m_sCityID)
            {
                l_iicCell.ImgChecked.Visibility = Android.Views.ViewStates.Visible;

            }

            return iConvertView;

        }
    }
}

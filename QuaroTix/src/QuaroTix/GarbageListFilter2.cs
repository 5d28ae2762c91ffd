using System;
using System.Collections.Generic;
using Core;
using Android.Widget;
using Java.Lang;

using Core_2;

namespace QuaroTix
{
    public class GarbageListFilter2 : Filter
    {
        GarbageListAdapter2 m_Adapter;

        public GarbageListFilter2(GarbageListAdapter2 i_Adapter)
        {
            m_Adapter = i_Adapter;
        }

        /// <summary>
        /// Case-insensitive substring match on Name over the full list. The adapter's match list is
        /// replaced by an action posted to the UI thread; the returned FilterResults stay empty. A
        /// null, empty or "{}" constraint matches the full list.
        /// </summary>
        protected override Filter.FilterResults PerformFiltering(ICharSequence i_Constraint)
        {
            FilterResults result = new FilterResults();

            string constraint = (i_Constraint != null && i_Constraint.ToString() != "{}") ? i_Constraint.ToString() : string.Empty;

            constraint = constraint.ToLower();

            List<Garbage> matchList = new List<Garbage>();
            foreach (var item in m_Adapter.Items)
            {
                if (item.Name.ToLower().IndexOf(constraint) >= 0)
                {
                    matchList.Add(item);
                }
            }


            // notify on UI thread

            m_Adapter.Context.RunOnUiThread(() =>
            {
                
                // An empty match becomes one placeholder item, so the list shows a "no
                // result" row instead of nothing.
                if (matchList.Count == 0)
                {
                    m_Adapter.NoFilterRisult = true;
                    matchList.Add(Garbage.CreateVoidGarbage());
                }
                else
                {
                    m_Adapter.NoFilterRisult = false;
                }

                m_Adapter.MatchItems = matchList;

                // The section index must follow the new MatchItems; Indexes skips the
                // rebuild while the placeholder is shown.
                m_Adapter.Indexes();

                Console.WriteLine("resultCount:" + matchList.Count.ToString());
            });

            return result;
        }

        /// <summary>
        /// Only redraws. The data is swapped by the action that PerformFiltering posts.
        /// </summary>
        protected override void PublishResults(ICharSequence i_Constraint, FilterResults i_Results)
        {
            // notify on UI thread
            m_Adapter.Context.RunOnUiThread(() =>
            {
                m_Adapter.NotifyDataSetChanged();
            });
        }
    }
}

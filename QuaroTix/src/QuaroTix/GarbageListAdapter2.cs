/*
 * Backs a filterable list of Garbage rows and provides alphabetical section lookups. The full list
 * is kept in Items and the list on screen in MatchItems, and both start as the same list.
 * GarbageListFilter2 is created in the constructor with this adapter. It replaces MatchItems and
 * the no-result flag on the UI thread and then calls Indexes, so positions, Count and the section
 * tables refer to MatchItems. When a search finds nothing, the match list holds one placeholder
 * item, and GetView draws the empty-search message in its place.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Core;
using Core_2;

using Com.Nostra13.Universalimageloader.Core;

namespace QuaroTix
{
    public class GarbageListAdapter2 : BaseAdapter<Garbage>, IFilterable
    {
        List<Garbage> m_Items;
        List<Garbage> m_MatchItems;
        Activity m_Context;
        Filter m_Filter;

        /// <summary>
        /// Set by the filter when a search matched nothing. MatchItems then holds a single
        /// placeholder item.
        /// </summary>
        bool m_NoFilterResult;

        /// <summary>
        /// Section headers as Java strings, built by Indexes from m_Sections.
        /// </summary>
        Java.Lang.Object[] m_SectionsObjects;
        string[] m_Sections;
        /// <summary>
        /// Maps an upper-case first letter to the position of the first MatchItems entry whose name
        /// starts with it.
        /// </summary>
        Dictionary<string, int> m_AlphaIndex;

        public List<Garbage> Items
        {
            get
            {
                return m_Items;
            }
        }

        public List<Garbage> MatchItems
        {
            get
            {
                return m_MatchItems;
            }
            set
            {
                m_MatchItems = value;
            }
        }

        public Activity Context
        {
            get
            {
                return m_Context;
            }
        }

        public bool NoFilterRisult
        {
            get
            {
                return m_NoFilterResult;
            }
            set
            {
                m_NoFilterResult = value;
            }
        }

        public GarbageListAdapter2(Activity i_Context, List<Garbage> i_Items)
        {
            m_Context = i_Context;
            m_Filter = new GarbageListFilter2(this);
            m_Items = i_Items;
            m_MatchItems = i_Items;
            m_NoFilterResult = false;
            // Builds the section tables for the initial list. Every Name must have at least one
            // character, because Indexes reads the first one.
            Indexes();
        }

        public override Android.Views.View GetView( int i_Position, Android.Views.View i_ConvertView, ViewGroup i_Parent)
        {
            View view = i_ConvertView;

            Garbage curGarbage = m_MatchItems[i_Position];

            GarbageRowHolder2 holder;

            // A recycled row already carries its holder in Tag, so the child views are looked up
            // only when a new row is inflated.
            if (view == null)
            {
                view = m_Context.LayoutInflater.Inflate(Resource.Layout.groupServiceRowlayout, null);
                holder = new GarbageRowHolder2();
                // Instantiate the widgets.
                holder.Title = view.FindViewById<TextView> (Resource.Id.GarbageService_Name);
                holder.Description = view.FindViewById<TextView>(Resource.Id.GarbageService_Description);
                holder.ImageIcon = view.FindViewById<ImageView>(Resource.Id.GarbageService_Icon);
                holder.ClickableArea = view.FindViewById<LinearLayout>(Resource.Id.relativeGarbage_layout);
                view.Tag = holder;
            }
            else
            {
                holder = (GarbageRowHolder2)view.Tag;
            }

            try
            {
                Garbage item = m_MatchItems[i_Position];
                // With no match, the placeholder's texts are replaced by the empty-search strings
                // and the icon is hidden. The else branch makes the icon visible again, because a
                // recycled row may come from that hidden state.
                if (m_NoFilterResult)
                {
                    holder.Title.Text = item.Name;
                    holder.Description.Text = item.Description;
                    ImageLoader.Instance.DisplayImage(item.Image, holder.ImageIcon);

                    holder.Title.Text = this.Context.GetString(Resource.String.garbage_filterempty_name);
                    holder.Description.Text = this.Context.GetString(Resource.String.garbage_filterempty_description);
                    holder.ImageIcon.Visibility = ViewStates.Invisible;
                }
                else
                {
                    holder.Title.Text = item.Name;
                    holder.Description.Text = item.Description;

                    holder.ImageIcon.Visibility = ViewStates.Visible;

                    ImageLoader.Instance.DisplayImage(item.Image, holder.ImageIcon);
                }
                
            }
            catch (IndexOutOfRangeException ex)
            {
                Console.WriteLine("GarbageListAdapter IndexOutOfRangeException: " + ex.Message);
            }

            return view;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Garbage this[int position] 
        {  
            get
            {
                return m_MatchItems[position];
            }
        }

        public override int Count 
        {
            get 
            {
                return m_MatchItems.Count; 
            }
        }      

        public void Indexes()
        {
            // Skipped while the no-result flag is set, so the sections built from the last
            // non-empty list stay in place.
            if(!m_NoFilterResult)
            {
                m_AlphaIndex = new Dictionary<string, int>();
                for (int i = 0; i < m_MatchItems.Count; i++)
                {
                    // For the names "apple", "Banana" and "avocado" the map becomes A→0 and B→1.
                    // The second A is skipped, so each letter points at its first occurrence.
                    var key = m_MatchItems[i].Name[0].ToString().ToUpper();

                    if (!m_AlphaIndex.ContainsKey(key))
                        m_AlphaIndex.Add(key, i);
                }

                // Section order follows the dictionary's key enumeration, and both section lookups
                // below index into this same array.
                m_Sections = new string[m_AlphaIndex.Keys.Count];
                m_AlphaIndex.Keys.CopyTo(m_Sections, 0);
                m_SectionsObjects = new Java.Lang.Object[m_Sections.Length];
                for (int i = 0; i < m_Sections.Length; i++)
                {
                    m_SectionsObjects[i] = new Java.Lang.String(m_Sections[i]);
                }
            }
        }

        

        public Android.Widget.Filter Filter
        {
            get
            {
                return m_Filter;
            }
        }

        public int GetPositionForSection(int i_Section)
        {
            return m_AlphaIndex[m_Sections[i_Section]];
        }

        /// <summary>
        /// Returns the last section whose start position is not past the given position, assuming
        /// start positions rise with the section number. With sections A at 0 and B at 1, position
        /// 2 passes both checks and yields 1. Position 0 stops at B and yields 0.
        /// </summary>
        public int GetSectionForPosition(int i_Position)
        {
            int prevSection = 0;

            for (int i = 0; i < m_Sections.Length; ++i)
            {
                if (GetPositionForSection(i) > i_Position)
                {
                    break;
                }

                prevSection = i;
            }
            return prevSection;
        }

        public Java.Lang.Object[] GetSections()
        {
            return m_SectionsObjects;
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in a view's Tag and reused across GetView
    /// calls.
    /// </summary>
    public class GarbageRowHolder2 : Java.Lang.Object
    {
        public TextView Title;
        public TextView Description;
        public ImageView ImageIcon;
        public LinearLayout ClickableArea;
    }
}

/*
 * Builds a calendar cell for one garbage type: a text view whose top drawable is a rounded square
 * in the type's colour and whose caption lists the weeks of the month it applies to. The
 * constructor reads the box dimensions and stores the context before it calls the virtual SetupUI,
 * so SetupUI and its overrides can use those fields. Tapping the box opens the garbage-type list
 * page for the type's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Core;
using Android.Views.Animations;
using Android.OS;
using Android.Runtime;
using Core_2;
using CoreForms;

namespace QuaroTix
{
    public class CalendarBox : TextView
    {
        protected int m_BoxSideSize;
        protected int m_BoxCornerWidth;
        protected int m_BoxMargin;

        private Context m_Context;

        public CalendarBox(Context i_Context, CalendarGarbageType i_GarbageType)
            : base(i_Context)
        {
            m_BoxSideSize = Resources.GetDimensionPixelSize(Resource.Dimension.calendar_box_side_size);
            m_BoxCornerWidth = Resources.GetDimensionPixelSize(Resource.Dimension.calendar_box_corner_width);
            m_BoxMargin = Resources.GetDimensionPixelSize(Resource.Dimension.calendar_box_margin);

            m_Context = i_Context;
            SetupUI(i_GarbageType);
        }
         

        public virtual void SetupUI(CalendarGarbageType i_GarbageType)
        {
            Gravity = GravityFlags.Center;
            TextSize = 12;
            Text = WeekText(i_GarbageType.Weeks);

            LinearLayout.LayoutParams parameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            parameters.SetMargins(m_BoxMargin, m_BoxMargin, m_BoxMargin, m_BoxMargin);
            LayoutParameters = parameters;

            SetCompoundDrawablesWithIntrinsicBounds(null, DrawBox(i_GarbageType.ColorWithSharp), null, null);

            Click += delegate
            {
                StartGarbageTypeActivity(i_GarbageType.Id);
            };
        }

        /// <summary>
        /// Color.ParseColor expects a string such as "#RRGGBB" and throws on one it cannot parse.
        /// The fill and the stroke use the same colour.
        /// </summary>
        protected GradientDrawable DrawBox(string i_Color)
        {
            // Colour and size are set on a mutated copy of the drawable fetched from resources, so
            // each box keeps its own state.
            GradientDrawable box = (GradientDrawable)Resources.GetDrawable(Resource.Drawable.calendar_box_round).Mutate();

            box.SetColor(Color.ParseColor(i_Color));
            box.SetStroke(m_BoxCornerWidth, Color.ParseColor(i_Color));
            box.SetSize(m_BoxSideSize, m_BoxSideSize);

            return box;
        }

        /// <summary>
        /// Turns zero-based week indices into one-based ordinals joined by commas and the localized
        /// calendar_and word. For example, [0, 2] gives "1° and 3°" and [0, 1, 2] gives "1°, 2° and
        /// 3°". Lists with no weeks or with four or more weeks produce no ordinals.
        /// </summary>
        private string WeekText(List<int> iWeeks)
        {
            string text = "";

            if (iWeeks.Count > 0 && iWeeks.Count < 4)
            {
                for (int i = 0; i < iWeeks.Count; i++)
                {
                    text += (iWeeks[i] + 1).ToString() + "°";
                    if (i < iWeeks.Count - 2)
                        text += ", ";
                    else if (i == iWeeks.Count - 2)
                        text += " " + m_Context.GetString(Resource.String.calendar_and) + " ";
                }
            }
            
            // An empty result becomes a single space, so the caption is never the empty string.
            if (string.IsNullOrEmpty(text))
                text = " ";

            return text;
        }

        /// <summary>
        /// Builds an intent for the forms host activity. It carries a bundle that names the
        /// garbage-type list page, plus a one-element id array holding the tapped type.
        /// </summary>
        protected void StartGarbageTypeActivity(int i_GarbageTypeId)
        {
            Intent openGarbageMode = new Intent(m_Context, typeof(XamarinFormsShowerActivity));
            Bundle args = new Bundle();
            args.PutString(CoreForms.ParamsInfo.PK_PAGE_TO_OPEN, CoreForms.ParamsInfo.PK_PAGEID_GARBAGETYPES_LIST);
            openGarbageMode.PutExtra(Core_2.ParamsInfo.PK_FORMS_ARGS, args);
            int[] idList = { i_GarbageTypeId };
            args.PutIntArray(CoreForms.ParamsInfo.PK_GARBAGETYPES_ID_LIST, idList);
          
            m_Context.StartActivity(openGarbageMode);
        }
    }
}

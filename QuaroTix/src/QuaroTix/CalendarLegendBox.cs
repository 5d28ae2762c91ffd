/*
 * Legend-row variant of the calendar box: the colour square sits to the left of the upper-cased
 * type name, and the row spans the parent's width. Its SetupUI override runs from the base
 * constructor after the box dimensions are read. It does not call the base setup, so no week
 * caption is shown. Taps still open the type's list page.
 */
using System;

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
    public class CalendarLegendBox : CalendarBox
    {
        public CalendarLegendBox(Context i_Context, CalendarGarbageType i_GarbageType) : base(i_Context, i_GarbageType)
        {
        }

        public override void SetupUI(CalendarGarbageType i_GarbageType)
        {
            Gravity = GravityFlags.CenterVertical;
            Text = i_GarbageType.Name.ToUpper();

            CompoundDrawablePadding = m_BoxMargin;

            LinearLayout.LayoutParams parameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            parameters.SetMargins(m_BoxMargin, 20, m_BoxMargin, 20);
            LayoutParameters = parameters;

            SetCompoundDrawablesWithIntrinsicBounds(DrawBox(i_GarbageType.ColorWithSharp), null, null, null);

            Click += delegate
            {
                StartGarbageTypeActivity(i_GarbageType.Id);
            };
        }
    }
}

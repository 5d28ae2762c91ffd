/*
 * Paints seven day circles for a garbage type. Days the type is collected on are filled with its
 * colour and use the selected text colour; the other days get a white fill with coloured outline
 * and text. Depending on the constructor, the circles are found by id in an activity, found by id
 * in a list-row view, or passed in directly. UpdateDays then restyles them.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Core;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace QuaroTix
{
    public class WeekDays
    {
        private Activity m_Context;
        private GarbageType m_GarbageType;
        /// <summary>
        /// Indices 0 to 6 map to check_container_9 to check_container_15. UpdateDays matches each
        /// index against the values in Mode.Days.
        /// </summary>
        private TextView[] m_DaysBox;
        private View m_View;

        public WeekDays(Activity i_Context, GarbageType i_GarbageType)
        {
            m_Context = i_Context;
            m_GarbageType = i_GarbageType;

            InitDaysBox();
        }

        public WeekDays(Activity i_Context, View i_View, GarbageType i_GarbageType)
        {
            m_Context = i_Context;
            m_View = i_View;
            m_GarbageType = i_GarbageType;

            InitDaysBoxInRow();
        }


        /// <summary>
        /// Uses the given views as the day circles and sets no garbage type.
        /// </summary>
        public WeekDays(Activity i_Context, TextView[] i_DaysBox)
        {
            m_Context = i_Context;
            m_DaysBox = i_DaysBox;
        }

        private void InitDaysBox()
        {
            m_DaysBox = new TextView[7];
            m_DaysBox[0] = m_Context.FindViewById<TextView>(Resource.Id.check_container_9);
            m_DaysBox[1] = m_Context.FindViewById<TextView>(Resource.Id.check_container_10);
            m_DaysBox[2] = m_Context.FindViewById<TextView>(Resource.Id.check_container_11);
            m_DaysBox[3] = m_Context.FindViewById<TextView>(Resource.Id.check_container_12);
            m_DaysBox[4] = m_Context.FindViewById<TextView>(Resource.Id.check_container_13);
            m_DaysBox[5] = m_Context.FindViewById<TextView>(Resource.Id.check_container_14);
            m_DaysBox[6] = m_Context.FindViewById<TextView>(Resource.Id.check_container_15);
        }

        private void InitDaysBoxInRow()
        {
            m_DaysBox = new TextView[7];
            m_DaysBox[0] = m_View.FindViewById<TextView>(Resource.Id.check_container_9);
            m_DaysBox[1] = m_View.FindViewById<TextView>(Resource.Id.check_container_10);
            m_DaysBox[2] = m_View.FindViewById<TextView>(Resource.Id.check_container_11);
            m_DaysBox[3] = m_View.FindViewById<TextView>(Resource.Id.check_container_12);
            m_DaysBox[4] = m_View.FindViewById<TextView>(Resource.Id.check_container_13);
            m_DaysBox[5] = m_View.FindViewById<TextView>(Resource.Id.check_container_14);
            m_DaysBox[6] = m_View.FindViewById<TextView>(Resource.Id.check_container_15);
        }

        public void UpdateDays()
        {
            for (int index = 0; index < m_DaysBox.Length; index++)
            {
                // Each background must be a GradientDrawable, or the cast throws. Mutate gives
                // this view its own drawable state, so recolouring one circle does not change
                // others that share the same resource.
                GradientDrawable circle = (GradientDrawable)m_DaysBox[index].Background.Mutate();
                // Example: with Days [1, 4], circles 1 and 4 are filled and the other five are
                // white.
                if (m_GarbageType.Mode.Days.Contains(index))
                {
                    m_DaysBox[index].SetTextColor(m_Context.Resources.GetColor(Resource.Color.calendar_day_text_selected));
                    circle.SetStroke(1, Color.ParseColor(m_GarbageType.ColorWithSharp));
                    circle.SetColor(Color.ParseColor(m_GarbageType.ColorWithSharp));
                }
                else
                {
                    // Both branches set the same one-pixel outline in the type's colour, so only
                    // the fill and text colour differ between the two states.
                    circle.SetStroke(1, Color.ParseColor(m_GarbageType.ColorWithSharp));
                    circle.SetColor(Color.White);
                    m_DaysBox[index].SetTextColor(Color.ParseColor(m_GarbageType.ColorWithSharp));
                }
                circle.InvalidateSelf();
            }
        }


    }
}

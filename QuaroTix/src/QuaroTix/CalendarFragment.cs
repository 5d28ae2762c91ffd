/*
 * Shows a weekly garbage-collection calendar: seven day columns of coloured boxes, followed by a
 * legend of every garbage type. On the first view creation it downloads the calendar in a task
 * continuation. Then, on the UI thread, FillData groups the types by day and UpdateUI adds the
 * views. Once m_DataLoaded is set, a recreated view is rebuilt from the stored grouping without
 * downloading again. The inflated layout is passed to EcoAdviceHelper, whose returned view becomes
 * the fragment's view; the helper is torn down in OnDestroyView.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Core;
using Android.Graphics;
using System.Threading.Tasks;
using Android.Util;
using Android.Webkit;
using QuaroTix;
using Core_2;
using FrontController = Core.FrontController;
using CoreForms;

namespace QuaroTix
{
    public class CalendarFragment : Android.App.Fragment
    {
        /// <summary>
        /// Number of day columns. Day indices 0 to 6 index both the wrapper array and the grouping
        /// array, and they are the values expected in each type's Days list.
        /// </summary>
        private const int m_DayOfWeek = 7;

        private Task m_DownloadTask;
        private bool m_DataLoaded;
        private List<CalendarGarbageType> m_Calendar;
        /// <summary>
        /// Index d holds every calendar type whose Days list contains d. A type collected on
        /// several days appears in each of those lists.
        /// </summary>
        private List<CalendarGarbageType>[] m_gTypeByDayList;

        private LinearLayout[] m_lLinearBoxWrapper;
        private LinearLayout m_lLinearLegendWrapper;

        private EcoAdviceHelper m_EcoAdviceHelper;

        public CalendarFragment()
        {
            // Starts from an empty task so LoadCalendarAsync can always chain with ContinueWith,
            // which queues each download after any earlier one.
            m_DownloadTask = Task.Factory.StartNew(() => { });
            m_DataLoaded = false;
        }

        private void InitUI(View i_RootView)
        {
            i_RootView.FindViewById<TextView>(Resource.Id.calendar_category_text).Text = FrontController.Instance._UserManager._Options.Category;

            m_lLinearBoxWrapper = new LinearLayout[m_DayOfWeek];
            m_lLinearBoxWrapper[0] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_one_wrapper);
            m_lLinearBoxWrapper[1] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_two_wrapper);
            m_lLinearBoxWrapper[2] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_three_wrapper);
            m_lLinearBoxWrapper[3] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_four_wrapper);
            m_lLinearBoxWrapper[4] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_five_wrapper);
            m_lLinearBoxWrapper[5] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_six_wrapper);
            m_lLinearBoxWrapper[6] = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_day_seven_wrapper);

            m_lLinearLegendWrapper = i_RootView.FindViewById<LinearLayout>(Resource.Id.calendar_legend_wrapper);
        }

        public override void OnResume()
        {
            base.OnResume();
            if (AnalyticsStaticConfig.CALENDAR_ENABLED)
            {
                GoogleAnalyticsService.Instance.Track_App_Page(Activity, AnalyticsStaticConfig.CALENDAR);
            }
        }

        private void FillData()
        {
            m_gTypeByDayList = new List<CalendarGarbageType>[m_DayOfWeek];

            for (int day = 0; day < m_DayOfWeek; day++)
            {
                m_gTypeByDayList[day] = new List<CalendarGarbageType>();
            }

            if (m_Calendar != null)
            {
                // Each value in Days must lie in 0..6. Any other value falls outside
                // m_gTypeByDayList and throws.
                foreach (CalendarGarbageType calendarType in m_Calendar) // por cada garbageType, me fijo en que dias se tira y lo guardo en el day
                {
                    foreach (int day in calendarType.Days)
                    {
                        m_gTypeByDayList[day].Add(calendarType);
                    }
                }
            }
        }
         
        /// <summary>
        /// Only appends views, so it expects the empty wrappers of a freshly inflated layout, as
        /// OnCreateView provides. It reads m_Calendar, which is set by a successful download before
        /// this method first runs.
        /// </summary>
        private void UpdateUI()
        {
            for (int day = 0; day < m_DayOfWeek; day++) // por cada dia
            {
                foreach (CalendarGarbageType garbageType in m_gTypeByDayList[day])
                {
                    m_lLinearBoxWrapper[day].AddView(new CalendarBox(Activity, garbageType));
                }
            }

            foreach (var item in m_Calendar) // legend
            {
                // A separator goes before each legend entry, so two types give separator, entry,
                // separator, entry.
                m_lLinearLegendWrapper.AddView(MakeLineSeparator());
                var legendBox = new CalendarLegendBox(Activity, item);
                m_lLinearLegendWrapper.AddView(legendBox);
            }
        }

        private View MakeLineSeparator()
        {
            View view = new View(Activity);
            var parameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, Resources.GetDimensionPixelSize(Resource.Dimension.calendar_legend_diviser_line_width));
            // GetDimension returns a float that is truncated for the margins, while the height
            // uses GetDimensionPixelSize.
            float leftRightMargin = Resources.GetDimension(Resource.Dimension.calendar_legend_diviser_line_margin);
            parameters.LeftMargin = (int)leftRightMargin;
            parameters.RightMargin = (int)leftRightMargin;
            view.LayoutParameters = parameters;

            view.SetBackgroundColor(Resources.GetColor(Resource.Color.calendar_legend_diviser_line_color));

            return view;
        }

        private void LoadCalendarAsync()
        {
            ProgressHUD.Show(Activity, true);
            m_DownloadTask = m_DownloadTask.ContinueWith((Task t) =>
            {
                CalendarParsed calendarParsed = FrontController.Instance._RestClientManager.GetCalendar();
                // The fragment can be detached while the request runs. Activity is checked before
                // posting and again inside the posted action, because detachment can also happen
                // between the two.
                var activity = Activity;
                if (activity == null)
                    return;
                activity.RunOnUiThread(() =>
                {
                    if (Activity == null)
                        return;
                    // Only SUCCESS stores the data, displays it and marks it loaded. A connection
                    // error opens the connection error screen, and any other status shows the
                    // server error dialog. In both error cases m_DataLoaded stays false, so the
                    // next view creation downloads again. The progress indicator is hidden
                    // whatever the status.
                    switch (calendarParsed.Status)
                    {
                        case Core.Parsed.RequestStatus.SUCCESS:
                            m_Calendar = calendarParsed.Calendar;
                            FillData();
                            UpdateUI();
                            m_DataLoaded = true;
                            break;
                        case Core.Parsed.RequestStatus.CONNECTION_ERROR:
                            ConnectionErrorActivity.Show(Activity);
                            break;
                        default:
                            ErrorDialog.ShowServerErrorDialog(Activity);
                            break;
                    }
                    ProgressHUD.Hide(Activity);
                });
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.calendar_layout, container, false);

            InitUI(view);

            if (!m_DataLoaded)
                LoadCalendarAsync();
            else
                UpdateUI();

            m_EcoAdviceHelper = new EcoAdviceHelper(Activity);
            return m_EcoAdviceHelper.OnCreateView(view);

        }

        public override void OnDestroyView()
        {
            m_EcoAdviceHelper.OnDestroyView();
            base.OnDestroyView();
        }
    }
}

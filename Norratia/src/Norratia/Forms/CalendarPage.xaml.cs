/*
 * Shows a calendar grouped by month. CalendarPage binds a CalendarViewModel, which sends the
 * calendar request on the first appearance only. It then turns each returned month into a
 * CalendatMonthViewModel group, and a group's heading carries the year only when that year differs
 * from the current one. Tapping a day that has entries pushes a CalendarDayPage for that day's
 * SqlDate. CalendarListResponseResult carries the parsed month list, and the remaining model
 * classes shape it for grouped binding.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using CoreForms;

namespace Norratia.Forms
{
	public partial class CalendarPage : ContentPage
	{
        private CalendarViewModel m_ViewModel;

        public CalendarPage(IMainFormsPageHelper iMainFormsPageHelper)
		{		
			InitializeComponent();
            m_ViewModel = new CalendarViewModel(this, iMainFormsPageHelper, SLListView);
            BindingContext = m_ViewModel;
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            m_ViewModel.OnAppearing();
        }
    }

    public class CalendarViewModel : SLListModelView<CalendarMonthItemModel, CalendarListResponseResult>
    {
        public ObservableCollection<CalendatMonthViewModel> ListOfMonth { get; set; }

        public bool ListViewIsVisible { get; private set; }

        public CalendarViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView) : 
            base(iContentPage, iMainFormsPageHelper, iListView) {

            AddToolbarCloseButton();

            m_PagingSupport = false;

            PageTitle = Strings.CalendarPageTitle;

            ListOfMonth = new ObservableCollection<CalendatMonthViewModel>();
            ListViewIsVisible = false;

            // Swaps the inherited selection handler for this one, so a tap opens a day page
            // instead of going through the base selection handling.
            iListView.ItemSelected -= OnItemSelected;
            iListView.ItemSelected += OnCalendarDayItemSelected;

        }

        public override void OnAppearing() {

            // Loads only on the first appearance, so coming back from a day page keeps the list
            // that is already built.
            if (m_PageAlreadyAppeared)
                return;

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.CALENDAR);
            m_PageAlreadyAppeared = true;
            PerformGetAndFillInformation<CalendarListResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGES_CALENDAR, null, true);
        }

        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);
            // Kept as a string because it is compared with the string Year of each month item.
            string currentYear = DateTime.Now.Year.ToString();

            List<CalendarMonthItemModel> lResponse = (iResponseResult as CalendarListResponseResult).Data;
            // Replaces the whole collection, which is why the change has to be announced by hand
            // below: the auto-property setter raises no notification.
            ListOfMonth = new ObservableCollection<CalendatMonthViewModel>();
            foreach (CalendarMonthItemModel lMonthItem in lResponse)
            {
                CalendatMonthViewModel lCalendarMonth = new CalendatMonthViewModel();
                lCalendarMonth.AddRange(lMonthItem.GarbagesDateItem);
                lCalendarMonth.Heading = lMonthItem.Month;

                // A month from another year gets the year appended after " - ", so the same month
                // name from two years stays distinguishable.
                if (lMonthItem.Year != currentYear)
                {
                    lCalendarMonth.Heading = lCalendarMonth.Heading + " - " + lMonthItem.Year;     

                }

                ListOfMonth.Add(lCalendarMonth);
            }

            OnPropertyChanged("ListOfMonth");

            // The list stays hidden until the first response is turned into groups, so an empty
            // calendar is never shown while loading.
            ListViewIsVisible = true;
            OnPropertyChanged("ListViewIsVisible");
        }

        async void OnCalendarDayItemSelected(object sender, SelectedItemChangedEventArgs e) {

            // Clearing the selection at the end of this handler raises the event again with a null
            // item, and this guard ends that second call.
            if (e.SelectedItem == null)
                return;

            GarbagesCalendarDayData selectedDate = e.SelectedItem as GarbagesCalendarDayData;

            // Days with no entries open nothing and keep their selection.
            if (selectedDate.GarbageListIsEmpty)
                return;

            var lCalendarDayPage = new CalendarDayPage(m_MainFormsPageHelper, selectedDate.SqlDate);
            // Once the push completes, the selection is cleared so the same day can be tapped
            // again.
            await m_ContentPage.Navigation.PushAsync(lCalendarDayPage);

            (sender as ListView).SelectedItem = null;
        }
    }

    public class CalendarMonthItemModel
    {
        public string Month { get; set; }

        public string Year { get; set; }

        public List<GarbagesCalendarDayData> GarbagesDateItem { get; set; }
    }

    /// <summary>
    /// Each group is itself the list of its days, with Heading as the group title, as grouped list
    /// binding expects.
    /// </summary>
    public class CalendatMonthViewModel : List<GarbagesCalendarDayData>
    {
        public string Heading { get; set; }

        /// <summary>
        /// Returns the group itself, so a binding to DaysOfMonth sees the same items as the list.
        /// </summary>
        public List<GarbagesCalendarDayData> DaysOfMonth { 
            get { return this; }
        }
    }

    public class CalendarListResponseResult : ResponseResult
    {
        public List<CalendarMonthItemModel> Data { get; set; }
    }
}

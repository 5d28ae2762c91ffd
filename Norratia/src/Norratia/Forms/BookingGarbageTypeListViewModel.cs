/*
 * Loads the garbage booking list once and shows it in grouped sections. OnAppearing sends
 * CR_GET_GARBAGEBOOKING_LIST only the first time the page appears. PerformRequestResult turns each
 * entry of the response data into a BookingGarbageElementViewModel group, then raises change
 * notifications so the bound list fills and becomes visible. Tapping an item either shows a toast
 * or opens a BookingGarbageTypePage. After a successful booking, that page's view model sends a
 * message, and the handler here calls OnRefreshing to reload the list.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;

namespace Norratia.Forms
{
	public class BookingGarbageTypeListViewModel : SLListModelView<GarbageBookingListModel, GarbageBookingListResponseResult>
    {
        public ObservableCollection<BookingGarbageElementViewModel> BookingGarbageList
        {
            get;
            set;
        }

		public bool ListViewIsVisible { get; private set; }

		public BookingGarbageTypeListViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView) : base(iContentPage, iMainFormsPageHelper, iListView)
        {
            m_PagingSupport = false;

            // Page title
            PageTitle = Strings.BookingGarbageTypeTitle;

			// Toolbar close button
			AddToolbarCloseButton();

			BookingGarbageList = new ObservableCollection<BookingGarbageElementViewModel>();

			// OnAppearing loads only once, so coming back from the booking page does not reload;
			// this subscription is what refreshes the list after a booking.
			MessagingCenter.Subscribe<BookingGarbageTypeViewModel>(this, CoreForms.ParamsInfo.PK_MESSAGE_BOOKING_GARBAGES_LIST_UPDATE, (obj) =>
			{
				// refresh page after garbage booking
				OnRefreshing(this, null);
			});

			// Replaces OnItemSelected with the handler below, so that taps get the availability
			// and reservation checks.
			iListView.ItemSelected -= OnItemSelected;
			iListView.ItemSelected += OnGarbageTypeBookingItemSelected;
		}

		public override void OnAppearing()
		{
			if (m_PageAlreadyAppeared)
				return;

			// Analytics
			GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.BOOKING_GARBAGE);

			m_PageAlreadyAppeared = true;

            CoreForms.InformationData lData = new CoreForms.InformationData();

            PerformGetAndFillInformation<GarbageBookingListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGEBOOKING_LIST, lData);
        }

		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

            var bookingList = ((object)iResponseResult as GarbageBookingListResponseResult).data;
			int i = 0;
			BookingGarbageList.Clear();
			foreach(var booking in bookingList) 
			{
				var bookingGarbageElement = new BookingGarbageElementViewModel();
				// Groups are labeled by position: the first gets the available heading, the second
				// the not-available heading, and any later group keeps a null Heading.
				if(i == 0) 
				{
					bookingGarbageElement.Heading = Strings.BookingAvailableGroupHeder;
				}
				else if(i == 1) 
				{
					bookingGarbageElement.Heading = Strings.BookingNotAvailableGroupHeder;
				}
				bookingGarbageElement.AddRange(booking.BookingGarbageTypeList);
				BookingGarbageList.Add(bookingGarbageElement);
				i++;
			}
			OnPropertyChanged("BookingGarbageList");

			ListViewIsVisible = true;
			OnPropertyChanged("ListViewIsVisible");
		}

		protected override void PerformErrorRequestResult<T>(T iResponseResult)
		{
			base.PerformErrorRequestResult(iResponseResult);
		}

		protected async void OnGarbageTypeBookingItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
            if (e.SelectedItem == null)
                return;

			GarbageBookingItemModel selectedGarbage = (e.SelectedItem as GarbageBookingItemModel);
			// Unavailable items are turned away before reserved ones. Each case shows a one-second
			// toast and clears the selection, so the same row can be tapped again, since
			// ItemSelected fires only when the selection changes.
			if(!selectedGarbage.BookingAvailable)
			{
				m_ProgressHUD.ShowToastHUD(Strings.GarbageBookingNotAvailableMessage, 1000);
				((ListView)sender).SelectedItem = null;
				return;
			}

			if(selectedGarbage.IsReserved)
			{
				m_ProgressHUD.ShowToastHUD(Strings.GarbageBookingAlreadyReservedMessage, 1000);
				((ListView)sender).SelectedItem = null;
				return;
			}

            await m_ContentPage.Navigation.PushAsync(new BookingGarbageTypePage(m_MainFormsPageHelper, selectedGarbage));

            ((ListView)sender).SelectedItem = null;
        }
    }
}

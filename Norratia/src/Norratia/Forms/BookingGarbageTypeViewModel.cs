/*
 * Backs the form for booking one garbage item. The constructor fills the contact fields from the
 * CoreForms user info, using the Wintarif fields when a UserID exists, and wires
 * GarbageTypeBookCommand to PerformGarbageTypeBookingAsync. That method sends
 * CR_SET_BOOKINGGARBAGE only after FieldValidation passes. On a result, PerformRequestResult saves
 * the contact data locally, shows a success alert, pops back to the list and sends the update
 * message the list view model listens for. Only FieldValidation sets the Validation*ErrorIsVisible
 * flags, and it announces them with explicit property change calls.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class BookingGarbageTypeViewModel : SLModelView
    {
        public GarbageBookingItemModel GarbageBookingItemModel
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string AddressLine1
        {
            get;
            set;
        }

        public string PhoneNumber
        {
            get;
            set;
        }

		public string Email
		{
			get;
			set;
		}

		public bool ValidationNameErrorIsVisible
		{
			get;
			private set;
		}

		public bool ValidationLastNameErrorIsVisible
		{
			get;
			private set;
		}

		public bool ValidationAddressErrorIsVisible
		{
			get;
			private set;
		}

		public bool ValidationPhoneNumberErrorIsVisible
		{
			get;
			private set;
		}

		public Command GarbageTypeBookCommand
		{
			get;
			private set;
		}

        /// <summary>
        /// Null unless the user info had a UserID; both the booking request and the local save read
        /// it as the logged-in flag.
        /// </summary>
        string m_WintarifUserId;

        public BookingGarbageTypeViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, GarbageBookingItemModel iGarbageBookingItem) : base(iContentPage, iMainFormsPageHelper)
        {
			GarbageBookingItemModel = iGarbageBookingItem;

			// Page title
			PageTitle = Strings.GarbageBookingPageTitle;

			// Validations
			ValidationNameErrorIsVisible = false;
			ValidationLastNameErrorIsVisible = false;
			ValidationAddressErrorIsVisible = false;
			ValidationPhoneNumberErrorIsVisible = false;

			//these are in case users are logged in
			CoreForms.UserInfoModel wUserInfoModel = CoreForms.FrontController.Instance.GetUserInfoModel();
			// A non-empty UserID selects the Wintarif profile and stores the id. The address joins
			// street and town with one space, so "A" and "B" give "A B".
			if(!string.IsNullOrEmpty(wUserInfoModel.UserID))
			{
                Name = wUserInfoModel.WintarifName;
                LastName = wUserInfoModel.WintarifSurname;
                AddressLine1 = wUserInfoModel.WintarifAddress + " " + wUserInfoModel.WintarifTownName;
				PhoneNumber = wUserInfoModel.Telephone;
				Email = wUserInfoModel.Email;

                m_WintarifUserId = wUserInfoModel.UserID;
            }
			else
			{
				Name = wUserInfoModel.Name;
				LastName = wUserInfoModel.Surname;
				AddressLine1 = wUserInfoModel.Address;
				PhoneNumber = wUserInfoModel.Telephone;
				Email = wUserInfoModel.Email;
			}

			// The command parameter is ignored.
			GarbageTypeBookCommand = new Command(async (obj) => await PerformGarbageTypeBookingAsync());
        }

        async Task PerformGarbageTypeBookingAsync()
        {
			if(FieldValidation())
			{
				CoreForms.InformationData wBookingGarbageData = new CoreForms.InformationData();
                wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_WINTARIF_ID, m_WintarifUserId);
                wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_IS_LOGGEDIN, !string.IsNullOrEmpty(m_WintarifUserId));
                wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_GARBAGE_ID, GarbageBookingItemModel.GarbageId);
                wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_USERNAME, Name);
				wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_SURNAME, LastName);
				wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_ADDRESS, AddressLine1);
				wBookingGarbageData.AddParam(CoreForms.ParamsInfo.PK_PHONE, PhoneNumber);

				PerformGetAndFillInformation<CoreForms.ResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_BOOKINGGARBAGE, wBookingGarbageData);
			}
        }

		/// <summary>
		/// Runs every check without stopping at the first failure, so all error labels update
		/// together. Name and LastName need two characters, AddressLine1 any text, and PhoneNumber
		/// five. For example, Name "A" with PhoneNumber "1234" sets two flags and returns false.
		/// </summary>
		bool FieldValidation()
		{
			bool valid = true;

			if(string.IsNullOrEmpty(Name) || Name.Length < 2)
			{
				ValidationNameErrorIsVisible = true;
				valid = false;
			}
			else
			{
				ValidationNameErrorIsVisible = false;
			}

			if(string.IsNullOrEmpty(LastName) || LastName.Length < 2)
			{
				ValidationLastNameErrorIsVisible = true;
				valid = false;
			}
			else
			{
				ValidationLastNameErrorIsVisible = false;
			}

			if(string.IsNullOrEmpty(AddressLine1))
			{
				ValidationAddressErrorIsVisible = true;
				valid = false;
			}
			else
			{
				ValidationAddressErrorIsVisible = false;
			}

			if(string.IsNullOrEmpty(PhoneNumber) || PhoneNumber.Length < 5)
			{
				ValidationPhoneNumberErrorIsVisible = true;
				valid = false;
			}
			else
			{
				ValidationPhoneNumberErrorIsVisible = false;
			}

			// The flags are auto-properties whose setters raise no notification, so these calls
			// are what make the bound labels show or hide.
			OnPropertyChanged("ValidationNameErrorIsVisible");
			OnPropertyChanged("ValidationLastNameErrorIsVisible");
			OnPropertyChanged("ValidationAddressErrorIsVisible");
			OnPropertyChanged("ValidationPhoneNumberErrorIsVisible");

			return valid;
		}

		/// <summary>
		/// Only the first appearance sets the flag; this page starts no request when it appears.
		/// </summary>
		public override void OnAppearing()
		{
			if (m_PageAlreadyAppeared)
				return;

			m_PageAlreadyAppeared = true;
		}

		protected async override void PerformRequestResult<T>(T iResponseResult)
		{
            base.PerformRequestResult(iResponseResult);

            // The phone is always saved locally; name, surname and address are saved only for
            // users without a UserID, whose values came from the plain profile fields.
            CoreForms.InformationData wLocalUserData = new CoreForms.InformationData();
			wLocalUserData.AddParam(CoreForms.ParamsInfo.PK_CONFIG_TELEPHONE, PhoneNumber);

			if(string.IsNullOrEmpty(m_WintarifUserId))
			{
				wLocalUserData.AddParam(CoreForms.ParamsInfo.PK_CONFIG_ADDRESS, AddressLine1);
				wLocalUserData.AddParam(CoreForms.ParamsInfo.PK_CONFIG_NAME, Name);
				wLocalUserData.AddParam(CoreForms.ParamsInfo.PK_CONFIG_SURNAME, LastName);
			}

            await CoreForms.FrontController.Instance.Execute<CoreForms.ResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_UPDATE_LOCAL_USERINFO, wLocalUserData);

			// The alert is awaited before the pop, and the update message goes out after it, so
			// the list page refreshes once this page is gone.
			await m_ContentPage.DisplayAlert(string.Empty, Strings.GarbageBookingSuccess, Strings.BackButton);

			await m_ContentPage.Navigation.PopAsync();

			MessagingCenter.Send<BookingGarbageTypeViewModel>(this, CoreForms.ParamsInfo.PK_MESSAGE_BOOKING_GARBAGES_LIST_UPDATE); // to update booking model
		}

		protected override void PerformErrorRequestResult<T>(T iResponseResult)
		{
			base.PerformErrorRequestResult(iResponseResult);
		}
    }
}

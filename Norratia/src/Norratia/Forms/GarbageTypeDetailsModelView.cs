/*
 * Loads one garbage type's details from the server and exposes them to a Xamarin.Forms page
 * through bindable properties and commands. The constructor sets the initial visibility, colours
 * and commands. OnAppearing sends the detail request with the id and the user's coordinates.
 * PerformRequestResult then fills GarbageTypeDetails, sets each box's visibility, builds the
 * booking button state and pins the date place on the map. Every property has a private setter, so
 * each change is followed by OnPropertyChanged with the matching name for the bindings to refresh.
 * The commands push list, map or booking pages onto the owning page's navigation stack using the
 * GarbageTypeDetails loaded earlier.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Xamarin.Forms;

using CoreForms;

namespace Norratia.Forms
{
	/// <summary>
	/// Holds one garbage type's state between the request made in OnAppearing and the response
	/// handlers overridden from SLModelView.
	/// </summary>
	public class GarbageTypeDetailsModelView : SLModelView
	{
		/// <summary>
		/// Id sent with the detail request and set once in the constructor.
		/// </summary>
		private int m_GarbageTypeId;
		private SlCustomMap m_CustomMap;

		public GarbageTypeDetailsModel GarbageTypeDetails { get; private set; }
		public bool ModeBoxIsVisible { get; private set; }
		public bool HowBoxIsVisible { get; private set; }
		public bool WarningBoxIsVisible { get; private set; }
		public bool YesListBoxIsVisible { get; private set; }
		public bool NoListBoxIsVisible { get; private set; }
		public bool StreetBinsBoxIsVisible { get; private set; }
		public bool AlternateWeekIsVisible { get; private set; }

		/// <summary>
		/// The booking properties keep their constructor or last values unless PerformRequestResult
		/// finds booking details on a bookable type.
		/// </summary>
		public string BookingButtonText { get; private set; }
		public string BookingButtonSubtitleText { get; private set; }
		public string BookingDateText { get; private set; }
		public bool BookingButtonSubtitleIsVisible { get; private set; }
		public Color BookingButtonColor { get; private set; }
		public Color BookingButtonTextColor { get; private set; }

		/// <summary>
		/// Holds at most the single date-place pin, and stays null when ShowDatePlace is false.
		/// </summary>
		public ObservableCollection<POIsItemListModel> DatePlacePositions { get; private set; }

		/// <summary>
		/// Null until CenterMapWithDelay assigns it, half a second after the details arrive.
		/// </summary>
		public CenterMapPositionModel CenterMapPosition { get; private set; }

		public Command ShowAllStreetBinsCommand { get; private set; }
		public Command ShowAllDatePlacePositionsCommand { get; private set; }
		public Command ShowAllDateSchedulerCommand { get; private set; }

		public Command BookingButtonCommand { get; private set; }
		public Command<StreetGarbageBinItemData> StreetBinTapCommand { get; private set; }

		public GarbageTypeDetailsModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, int iGarbageTypeId, SlCustomMap iCustomMap, bool iShowCloseButton = true) : base(iContentPage, iMainFormsPageHelper)
		{
			// IsBusy stays true until PerformRequestResult clears it after filling the details.
			IsBusy = true;

			// Recibimos por parámetro el id del Tipo Contenedor
			m_GarbageTypeId = iGarbageTypeId;
			// Recibimos por parámetro el Mapa sobre el que se mostrará la visita
			m_CustomMap = iCustomMap;

			// Ocultamos ciertas partes de la página si no estamos en iOS

			// La caja de las Modalidades no es visible en Android, ya que se empieza ocultando y luego 
			// aparece cuando el Carousel en vez del Horizontal ListView. En iOS no hay Carousel,
			// así que se muestra siempre.
			ModeBoxIsVisible = Device.RuntimePlatform == Device.iOS;

			// Éstas las consideraremos ocultas por defecto, y se harán visibles en el momento
			// en que el servidor responda indicando que el contenido tiene texto para estos campos.
			HowBoxIsVisible = false;
			WarningBoxIsVisible = false;
			YesListBoxIsVisible = false;
			NoListBoxIsVisible = false;
			StreetBinsBoxIsVisible = false;
			AlternateWeekIsVisible = false;

			if (iShowCloseButton)
			{
				AddToolbarCloseButton();
			}

			// These three commands read GarbageTypeDetails.GarbageId, so they depend on the
			// details having loaded.
			ShowAllStreetBinsCommand = new Command(async delegate (object obj)
			{
				await ShowAllStreetBinsButtonPressed();
			});

			ShowAllDatePlacePositionsCommand = new Command(async delegate (object obj)
			{
				await ShowAllDatePlacePositionsButtonPressed();
			});

			ShowAllDateSchedulerCommand = new Command(async delegate (object obj)
			{
				await ShowAllDateSchedulerButtonPressed();
			});

			// Initial disabled look, which PerformRequestResult replaces once a known booking
			// status arrives.
			BookingButtonColor = Colors.ButtonDisabledBackground;
			BookingButtonTextColor = Colors.ButtonDisabledText;
			BookingButtonCommand = new Command(BookingButtonHandleAction);
			StreetBinTapCommand = new Command<StreetGarbageBinItemData>(StreetBinTapCommandHandleAction);
		}

		/// <summary>
		/// Each call sends a new detail request, so the page is refilled with the coordinates held
		/// in the user info model.
		/// </summary>
		public override void OnAppearing()
		{
            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.GARBAGE_TYPE_DETAILS);

			m_PageAlreadyAppeared = true;

			// Llamamos para cargar los datos del Tipo Contenedor
			UserInfoModel userInfo = FrontController.Instance.GetUserInfoModel();
			InformationData cmdparams = new InformationData();
			cmdparams.AddParam(ParamsInfo.PK_GARBAGETTYPE_ID, m_GarbageTypeId);
			cmdparams.AddParam(ParamsInfo.PK_LATITUDE, userInfo.Latitude);
			cmdparams.AddParam(ParamsInfo.PK_LONGITUDE, userInfo.Longitude);
			// The result type requested here must match the cast in PerformRequestResult, which
			// reads its data field.
			PerformGetAndFillInformation<GarbageTypeDetailsResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGETYPE_DETAIL, cmdparams, true);
	}

		/// <summary>
		/// Runs with the successful response. Each box's visibility comes from which fields the
		/// server filled in.
		/// </summary>
		protected override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult<T>(iResponseResult);

			// Obtenemos los datos del Tipo Contenedor a partir del objeto de respuesta del servidor
			GarbageTypeDetails = (iResponseResult as GarbageTypeDetailsResponseResult).data;
			OnPropertyChanged("GarbageTypeDetails");

			// "Nombre"
			PageTitle = GarbageTypeDetails.Name;
			OnPropertyChanged("PageTitle");

			// The booking block runs only when the server sent booking details. Without them the
			// button keeps its disabled look.
			if (GarbageTypeDetails.BookingRequestDetails != null)
			{
                // MinutesLeft is split into days, hours and minutes. For example, 3005 minutes
                // gives 2 days, 2 hours and 5 minutes, so the text becomes "2 Days 2 Hours And 5
                // Minutes" with the localised words.
                TimeSpan timeLeft = TimeSpan.FromMinutes(GarbageTypeDetails.BookingRequestDetails.MinutesLeft);
				string remainingTimeStirng = "";

                // Days and Hours are whole numbers, so the singular word is used only for a count
                // of exactly 1.
                if (timeLeft.Days > 0 && timeLeft.Days <= 1)
                {
					remainingTimeStirng = "1 " + Strings.Day + " ";
				}
                else if (timeLeft.Days > 1)
                {
					remainingTimeStirng = timeLeft.Days.ToString() + " " + Strings.Days + " ";
                }

                if (timeLeft.Hours > 0 && timeLeft.Hours <= 1)
                {
					remainingTimeStirng = remainingTimeStirng + "1 " + Strings.Hour;
                }
                else if (timeLeft.Hours > 1)
                {
					remainingTimeStirng = remainingTimeStirng + timeLeft.Hours.ToString() + " " + Strings.Hours;
                }

				// The And joiner is added only when a day or hour part exists. Zero minutes adds
				// nothing, and under one minute in total leaves the string empty.
				if (timeLeft.Minutes > 0)
                {
					if (!string.IsNullOrEmpty(remainingTimeStirng))
                    {
						remainingTimeStirng = remainingTimeStirng + " " + Strings.And + " ";
					}
					if (timeLeft.Minutes == 1)
                    {
						remainingTimeStirng = remainingTimeStirng + timeLeft.Minutes.ToString() + " " + Strings.Minute;
					}
                    else
                    {
						remainingTimeStirng = remainingTimeStirng + timeLeft.Minutes.ToString() + " " + Strings.Minutes;
                    }
				}

				// A bookable type with an unmatched status keeps its previous colours and texts
				// but still gets a new BookingDateText.
				if (GarbageTypeDetails.IsABookableGarbageType)
				{
                    // Status is compared against exact, case-sensitive literals, the same ones
                    // BookingButtonHandleAction checks.
                    if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingAvailableNow")
					{
						BookingButtonColor = Colors.SuccessGreen;
						BookingButtonTextColor = Color.White;
						BookingButtonText = Strings.BookingAvailableNowButtonText;
						BookingButtonSubtitleIsVisible = true;
						BookingButtonSubtitleText = string.Format(Strings.BookingAvailableNowButtonSubtitleText, remainingTimeStirng);
                    }
                    else if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingNotAvailable")
					{
						BookingButtonColor = Colors.WarningRed;
						BookingButtonTextColor = Color.White;
						BookingButtonText = Strings.BookingNotAvailableButtonText;
						BookingButtonSubtitleIsVisible = false;
                    }
                    else if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingAvailableSoon")
					{
						BookingButtonColor = Colors.WarningRed;
						BookingButtonTextColor = Color.White;
						BookingButtonText = Strings.BookingAvailableSoonButtonText;
						BookingButtonSubtitleIsVisible = true;
						BookingButtonSubtitleText = string.Format(Strings.BookingAvailableSoonButtonSubtitleText, remainingTimeStirng);
                    }
                    else if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingAlreadyRequired")
					{
						BookingButtonColor = Colors.ButtonDisabledBackground;
						BookingButtonTextColor = Colors.ButtonDisabledText;
						BookingButtonText = Strings.BookingAlreadyRequiredButtonText;
						BookingButtonSubtitleIsVisible = false;
					}
					// The "g" format gives the short date and time of the current culture.
					BookingDateText = string.Format(Strings.BookingDateText, GarbageTypeDetails.BookingRequestDetails.Date.ToString("g"));

					// These notifications are raised only on the bookable path, since the booking
					// properties change nowhere else.
					OnPropertyChanged("BookingButtonText");
					OnPropertyChanged("BookingButtonSubtitleText");
					OnPropertyChanged("BookingButtonSubtitleIsVisible");
					OnPropertyChanged("BookingDateText");
					OnPropertyChanged("BookingButtonColor");
					OnPropertyChanged("BookingButtonTextColor");
				}
			}

			// "Como"
			HowBoxIsVisible = GarbageTypeDetails.How != null;
			OnPropertyChanged("HowBoxIsVisible");

			// Listado Positivo
			YesListBoxIsVisible = GarbageTypeDetails.YesList.Count != 0;
			OnPropertyChanged("YesListBoxIsVisible");

			// Listado Negativo
			NoListBoxIsVisible = GarbageTypeDetails.NoList.Count != 0;
			OnPropertyChanged("NoListBoxIsVisible");

			// "Aviso"
			WarningBoxIsVisible = GarbageTypeDetails.Warning != null;
			OnPropertyChanged("WarningBoxIsVisible");

			// Lista de Contenedores de Calle
			StreetBinsBoxIsVisible = GarbageTypeDetails.StreetGarbageBins.Count != 0;
			OnPropertyChanged("StreetBinsBoxIsVisible");

			// When ShowDatePlace is set, DatePlace must be present. Its Date text becomes the pin
			// title and Place the description.
			if (GarbageTypeDetails.ShowDatePlace)
			{
                POIsItemListModel customPinInfo = new POIsItemListModel()
				{
					Latitude = GarbageTypeDetails.DatePlace.Latitude,
					Longitude = GarbageTypeDetails.DatePlace.Longitude,
					Title = GarbageTypeDetails.DatePlace.Date,
					Description = GarbageTypeDetails.DatePlace.Place
				};
                // The whole collection is replaced rather than added to, so the notification below
                // is what tells the bindings about the new pin.
                DatePlacePositions = new ObservableCollection<POIsItemListModel> { customPinInfo };
				OnPropertyChanged("DatePlacePositions");
				// This call is not awaited, so the spinner is hidden before the map moves. The map
				// is centred on the date place.
				CenterMapWithDelay();
			}

			// Ocultamos el Spinner
			IsBusy = false;

			// On iOS, ModeBoxIsVisible was fixed to true in the constructor. Only Android derives
			// it from the modes.
			if (Device.RuntimePlatform == Device.Android)
			{
				UpdateCarouselModeVisibility();
			}
		}

		/// <summary>
		/// Waits 500 ms, then reads DatePlace again from GarbageTypeDetails to build the centre
		/// position.
		/// </summary>
		private async Task CenterMapWithDelay()
		{
			await Task.Delay(500);

            // The map view is given both as 500 metres and as zoom level 15.
            CenterMapPosition = new CenterMapPositionModel()
			{
				Latitude = GarbageTypeDetails.DatePlace.Latitude,
				Longitude = GarbageTypeDetails.DatePlace.Longitude,
				DistanceInMeters = 500,
				DistanceInZoomLevel = 15
			};

			OnPropertyChanged("CenterMapPosition");
		}

		/// <summary>
		/// After 100 ms, shows the mode box only if Modes is not null and has at least one entry.
		/// </summary>
		private async Task UpdateCarouselModeVisibility()
		{
			await Task.Delay(100);

			ModeBoxIsVisible = GarbageTypeDetails.Modes != null && GarbageTypeDetails.Modes.Count > 0;
			OnPropertyChanged("ModeBoxIsVisible");
		}

		/// <summary>
		/// Only forwards to the base handler, and this class changes none of its own state on
		/// errors.
		/// </summary>
		protected override void PerformErrorRequestResult<T>(T iResponseResult)
		{
			base.PerformErrorRequestResult<T>(iResponseResult);
		}
			
		/// <summary>
		/// Each of these three handlers builds a list page for the loaded GarbageId and pushes it
		/// with animation.
		/// </summary>
		private async Task ShowAllStreetBinsButtonPressed()
		{
			GarbageTypeStreetBinListContentPage page = new GarbageTypeStreetBinListContentPage(m_MainFormsPageHelper, GarbageTypeDetails.GarbageId);
			await m_ContentPage.Navigation.PushAsync(page, true);
		}

		private async Task ShowAllDatePlacePositionsButtonPressed()
		{
			GarbageTypeDatePlaceListContentPage page = new GarbageTypeDatePlaceListContentPage(m_MainFormsPageHelper, GarbageTypeDetails.GarbageId);
			await m_ContentPage.Navigation.PushAsync(page, true);
		}

		private async Task ShowAllDateSchedulerButtonPressed()
		{
			GarbagesDateSchedulerListContentPage page = new GarbagesDateSchedulerListContentPage(m_MainFormsPageHelper, GarbageTypeDetails.GarbageId);
			await m_ContentPage.Navigation.PushAsync(page, true);
		}

		/// <summary>
		/// The command is always executable whatever the button colour. Only these two statuses
		/// react, and other statuses do nothing. Without booking details it does nothing.
		/// </summary>
		private async void BookingButtonHandleAction(object obj)
		{
			// Handles a type without booking details. GarbageTypeDetails itself must already be
			// loaded.
			if (GarbageTypeDetails.BookingRequestDetails == null)
			{
				return;
			}

			if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingAvailableNow")
            {
				// The booking page gets the date as day, month name and year, without the time
				// shown in BookingDateText.
				GarbageBookingItemModel garbageBookingItem = new GarbageBookingItemModel
				{
					GarbageId = GarbageTypeDetails.GarbageId,
					Icon = GarbageTypeDetails.Icon,
					Name = GarbageTypeDetails.Name,
					NextTime = GarbageTypeDetails.BookingRequestDetails.Date.ToString("dd MMMMM yyyy")
				};
				await m_ContentPage.Navigation.PushAsync(new BookingGarbageTypePage(m_MainFormsPageHelper, garbageBookingItem));
			}
            else if (GarbageTypeDetails.BookingRequestDetails.Status == "BookingAlreadyRequired")
            {
				// Shows a short toast instead of navigating, since a booking already exists.
				m_ProgressHUD.ShowToastHUD(Strings.GarbageBookingAlreadyReservedMessage, 1000);
			}
		}

		/// <summary>
		/// Opens a map page with one pin at the tapped bin, passing its address, description and
		/// icon code. The tapped bin must not be null.
		/// </summary>
		private async void StreetBinTapCommandHandleAction(StreetGarbageBinItemData iGarbageBinSelected)
		{
			await m_ContentPage.Navigation.PushAsync(new SinglePinMapContentPage(m_MainFormsPageHelper,
                                                                                 iGarbageBinSelected.Latitude,
                                                                                 iGarbageBinSelected.Longitude,
                                                                                 iGarbageBinSelected.Address,
                                                                                 iGarbageBinSelected.Description,
                                                                                 iGarbageBinSelected.IconCode));
		}
	}
}

/*
 * Drives the image step of a new-report flow, where the user attaches photos from the gallery or
 * camera, enters descriptions, accepts terms when they are shown, and submits. Photos live in
 * ReportsModel.PhotosList: TakePhoto and RemoveImageAt write it by index, and the numbered Photo
 * and EditPhoto properties read it, so every write is followed by change notifications for the
 * affected slots. UpdateUI runs once from the constructor and sets slot visibility, the terms
 * checkbox and the page indicator from ReportType. Submission runs Validate, builds an
 * InformationData parameter set from ReportsModel and the user info, and sends a request chosen by
 * ReportType. The result and error overrides re-enable the submit button and close the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using CoreForms;
using ZXing;

using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;

using System.IO;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;


namespace Norratia.Forms
{
	public class NewReportImagesViewModel : NewReportAbstractViewModel
	{		
		//! Members
		private bool m_TermsAndConditionChecked = false;
		/// <summary>
		/// Photo cap when the four-slot layout is shown (Image2IsVisible true); the single-image
		/// layouts are capped at 1 in SelectImageOrPhotoHandleAction instead.
		/// </summary>
		private const int MAX_NUMBER_OF_PHOTOS = 4;

		/// <summary>
		/// Read once in the constructor; at submit only its UserID is used, to decide the logged-in
		/// flag and user id parameters.
		/// </summary>
		private UserInfoModel m_UserInfoMoldel;

		public Command SelectImageOrPhotoButtonCommand { get; private set; }

		/// <summary>
		/// One command per fixed slot; each handler maps to RemoveImageAt with index 0 to 3.
		/// </summary>
		public Command RemoveImage1Command { get; private set; }
		public Command RemoveImage2Command { get; private set; }
		public Command RemoveImage3Command { get; private set; }
		public Command RemoveImage4Command { get; private set; }

		/// <summary>
		/// Toggles m_TermsAndConditionChecked, which Validate requires whenever the checkbox is
		/// visible.
		/// </summary>
		public Command TermsAndConditionsCheckCommand { get; private set; }
		public Command OpenTermsAndConditionsCommand { get; private set; }

		//! Properties
		public bool ImagesErrorIsVisible   { get; private set; }
		/// <summary>
		/// Set false while a submit request is in flight and set back to true by both
		/// PerformRequestResult and PerformErrorRequestResult.
		/// </summary>
		public bool SubmitButtonEnabled   { get; private set; }

		/// <summary>
		/// Set only in UpdateUI; SelectImageOrPhotoHandleAction also reads Image2IsVisible to tell
		/// the four-photo mode from the single-photo mode.
		/// </summary>
		public bool Image1IsVisible { get; private set; }
		public bool Image2IsVisible { get; private set; }
		public bool Image3IsVisible { get; private set; }
		public bool Image4IsVisible { get; private set; }

		/// <summary>
		/// At least one description is required only for DISSERVICE; at submit, empty ones are
		/// dropped, so ImageDescriptionsList positions do not follow photo slots.
		/// </summary>
		public bool ImageDescriptionErrorIsVisible { get; private set; }
		public string ImageDescription1 { get; set; }
		public string ImageDescription2 { get; set; }
		public string ImageDescription3  { get; set; }
		public string ImageDescription4 { get; set; }

		/// <summary>
		/// True for every handled type except DISSERVICE, and when true Validate makes the terms
		/// check mandatory.
		/// </summary>
		public bool TermsAndConditionCheckBoxIsVisible { get; private set; }
		public string TermsAndConditionIcon { get; private set; }
		public bool TermsAndConditionErrorIsVisible { get; private set; }


		/// <summary>
		/// Stores the report state shared with earlier steps and wires the commands; UpdateUI is
		/// called last because it reads ReportType and FormConfigData, which must already be
		/// assigned.
		/// </summary>
		public NewReportImagesViewModel(ContentPage iContentPage, ReportsModel iReportsModel, IMainFormsPageHelper iMainFormsPAgeHelper, FormTypeModel iFormConfigData, NEW_REPORT_TYPE iReportType) : base(iContentPage, iMainFormsPAgeHelper)
		{
			HeaderTitle              = Strings.ReportImagePageTitle;
			HeaderSubtitleIsVisible = false;

			ReportsModel = iReportsModel;
			FormConfigData = iFormConfigData;
			ReportType = iReportType;

			m_UserInfoMoldel = FrontController.Instance.GetUserInfoModel();

			SubmitButtonEnabled = true;

			BackButtonCommand        = new Command(BackButtonHandleAction);
			SubmitButtonCommand      = new Command(SubmitButtonHandleAction);

			SelectImageOrPhotoButtonCommand      = new Command(SelectImageOrPhotoHandleAction);

			RemoveImage1Command = new Command(RemoveImage1HandleAction);
			RemoveImage2Command = new Command(RemoveImage2HandleAction);
			RemoveImage3Command = new Command(RemoveImage3HandleAction);
			RemoveImage4Command = new Command(RemoveImage4HandleAction);
			
			TermsAndConditionsCheckCommand = new Command(TermsAndConditionsCheckActionHandle);
			OpenTermsAndConditionsCommand = new Command(OpenTermsAndConditionsActionHandle);

			UpdateUI();
		}
		/// <summary>
		/// Only records the first appearance; no further work is done on later appearances.
		/// </summary>
		public override void OnAppearing()
		{
			if (m_PageAlreadyAppeared) {
				return;
			}

			m_PageAlreadyAppeared = true;
		}
		private void UpdateUI()
		{	
			// Starts with the unchecked icon, matching m_TermsAndConditionChecked being false. A
			// ReportType outside the four cases leaves every image slot and the checkbox hidden
			// and sets no indicator.
			TermsAndConditionIcon = "\uE907";
			switch(ReportType)
			{
				case (NEW_REPORT_TYPE.DISSERVICE):
					Image1IsVisible = true;
					Image2IsVisible = true;
					Image3IsVisible = true;
					Image4IsVisible = true;
					TermsAndConditionCheckBoxIsVisible = false;
					SetPage4Indicator(false);
					break;
				case (NEW_REPORT_TYPE.BULKY):
					Image1IsVisible = true;
					Image2IsVisible = true;
					Image3IsVisible = true;
					Image4IsVisible = true;
					TermsAndConditionCheckBoxIsVisible = true;
					SetPage3Indicator(true);
					break;		
				case (NEW_REPORT_TYPE.PRUNING):
					Image1IsVisible = true;
					Image2IsVisible = false;
					Image3IsVisible = false;
					Image4IsVisible = false;					
					HeaderTitle = Strings.NewReportSingleImageTitle;
					TermsAndConditionCheckBoxIsVisible = true;
					// Chooses the indicator from the pruning limits: MaxBags 0 and MaxBundles 0
					// gives SetPage3Indicator(true); MaxBags 2 with MaxBundles 0 gives
					// SetPage4Indicator(false).
					if (FormConfigData.MaxBags == 0 && FormConfigData.MaxBundles == 0) {
						SetPage3Indicator(true);
					} else {
						SetPage4Indicator(false);
					}
					break;					
				case (NEW_REPORT_TYPE.OTHERS):
					Image1IsVisible = true;
					Image2IsVisible = false;
					Image3IsVisible = false;
					Image4IsVisible = false;					
					HeaderTitle = Strings.NewReportSingleImageTitle;
					TermsAndConditionCheckBoxIsVisible = true;
					SetPage4Indicator(false);
					break;					
			}
		}
		/// <summary>
		/// Counts photos whose IsSetted is true rather than the list length, because the list can
		/// hold empty PhotoModel placeholders appended by RemoveImageAt.
		/// </summary>
		public int ImagesCount
		{
			get
			{
				int lresult = 0;

				foreach(PhotoModel lCurrentPhotoModel in ReportsModel.PhotosList)
				{	
					if (lCurrentPhotoModel.IsSetted)
						lresult ++;
				}

				return lresult;
			}
		}
		/// <summary>
		/// Clears all three error flags first, so an error fixed since the last attempt disappears.
		/// The checks are independent, so several errors can show at once. These are plain
		/// auto-properties, so notifications are raised explicitly at the end.
		/// </summary>
		bool Validate()
		{
			var lresult = true;

			ImagesErrorIsVisible = false;
			TermsAndConditionErrorIsVisible = false;
			ImageDescriptionErrorIsVisible = false;
			
			if (ImagesCount == 0) 
			{
				ImagesErrorIsVisible = true;
				lresult = false;
			}

			if ((ReportType == NEW_REPORT_TYPE.DISSERVICE)
				&& string.IsNullOrEmpty(ImageDescription1)
				&& string.IsNullOrEmpty(ImageDescription2)
				&& string.IsNullOrEmpty(ImageDescription3)
				&& string.IsNullOrEmpty(ImageDescription4))
			{
				lresult = false;
				ImageDescriptionErrorIsVisible = true;
			}

			if (TermsAndConditionCheckBoxIsVisible && !m_TermsAndConditionChecked) {
				TermsAndConditionErrorIsVisible = true;
				lresult = false;
			}

			OnPropertyChanged("ImagesErrorIsVisible");
			OnPropertyChanged("TermsAndConditionErrorIsVisible");
			OnPropertyChanged("ImageDescriptionErrorIsVisible");

			return lresult;
		}

		private async void BackButtonHandleAction(object obj) 
		{
			await m_ContentPage.Navigation.PopAsync();
		}

		private async void SubmitButtonHandleAction(object obj) 
		{
			if (Validate ())
			{
				bool SubmitReportConfirmation = false;

				// DISSERVICE asks with report wording; every other type uses the call-service
				// wording. Cancelling leaves everything unchanged.
				if (ReportType == NEW_REPORT_TYPE.DISSERVICE)
					SubmitReportConfirmation = await m_ContentPage.DisplayAlert(Strings.ReportSubmitConfirmTitle, Strings.ReportSubmitConfirmMessage, Strings.Send, Strings.Cancell);
				else
					SubmitReportConfirmation = await m_ContentPage.DisplayAlert(Strings.CallServiceSubmitConfirmTitle, Strings.CallServiceSubmitConfirmMessage, Strings.Send, Strings.Cancell);
				

				if(SubmitReportConfirmation)
				{
					// Disabled before the payload is built, so the button cannot start a second
					// submission while this one is pending.
					SubmitButtonEnabled = false;
					OnPropertyChanged("SubmitButtonEnabled");	
					
					// Images are collected in slot order and unset slots are skipped; with slots 1
					// and 3 set, the list holds two base64 strings.
					var lImagesList =  new List<string>();

					if (Photo1ViewModel.IsSetted)
						lImagesList.Add(Photo1ViewModel.GetBase64FromImage());

					if (Photo2ViewModel.IsSetted)
						lImagesList.Add(Photo2ViewModel.GetBase64FromImage());

					if (Photo3ViewModel.IsSetted)
						lImagesList.Add(Photo3ViewModel.GetBase64FromImage());

					if (Photo4ViewModel.IsSetted)
						lImagesList.Add(Photo4ViewModel.GetBase64FromImage());
					
					// Cleared before refilling, so a resubmission after an error does not
					// duplicate descriptions.
					ReportsModel.ImageDescriptionsList.Clear();
					if (!string.IsNullOrEmpty(ImageDescription1))
						ReportsModel.ImageDescriptionsList.Add(ImageDescription1);

					if (!string.IsNullOrEmpty(ImageDescription2))
						ReportsModel.ImageDescriptionsList.Add(ImageDescription2);

					if (!string.IsNullOrEmpty(ImageDescription3))
						ReportsModel.ImageDescriptionsList.Add(ImageDescription3);

					if (!string.IsNullOrEmpty(ImageDescription4))
						ReportsModel.ImageDescriptionsList.Add(ImageDescription4);
					
					var lInformation = new InformationData();

					lInformation.AddParam(ParamsInfo.IS_RICICLARIO_REQUEST, true);
					lInformation.AddParam("IdKind", ReportsModel.TypeId);				
					lInformation.AddParam(ParamsInfo.PK_REPORT_DESCRIPTION, ReportsModel.Description);
					lInformation.AddParam(ParamsInfo.PK_REPORT_LATITUDE, ReportsModel.Position.Latitude);
					lInformation.AddParam(ParamsInfo.PK_REPORT_LONGITUDE, ReportsModel.Position.Longitude);
					lInformation.AddParam(ParamsInfo.PK_REPORT_ADDRESS, ReportsModel.Position.Description);
					lInformation.AddParam(ParamsInfo.PK_REPORT_IMAGES, lImagesList);

					lInformation.AddParam(ParamsInfo.PK_REPORT_NAME, ReportsModel.FirstName);
					lInformation.AddParam(ParamsInfo.PK_REPORT_SURNAME, ReportsModel.SecondName);
					lInformation.AddParam(ParamsInfo.PK_REPORT_PHONE, ReportsModel.Telephone);
					lInformation.AddParam(ParamsInfo.PK_REPORT_EMAIL, ReportsModel.Email);			
					lInformation.AddParam(ParamsInfo.PK_REPORT_USER_CODE, ReportsModel.UserCode);

					lInformation.AddParam(ParamsInfo.PK_REPORT_BUNDLES, ReportsModel.Bundles);
					lInformation.AddParam(ParamsInfo.PK_REPORT_BAGS, ReportsModel.Bags);
					
					lInformation.AddParam(ParamsInfo.PK_REPORT_IMAGE_DESCRIPTIONS, ReportsModel.ImageDescriptionsList);

					// An empty or null UserID sends the logged-in flag as false with an empty user
					// id. Otherwise it sends true with the id.
					if (!String.IsNullOrEmpty(m_UserInfoMoldel.UserID))
					{
						lInformation.AddParam(ParamsInfo.PK_REPORT_IS_QUANEFEN_LOGGEDIN, true);
						lInformation.AddParam(ParamsInfo.PK_REPORT_QUANEFEN_USER_ID, m_UserInfoMoldel.UserID);
					}
					else
					{						
						lInformation.AddParam(ParamsInfo.PK_REPORT_IS_QUANEFEN_LOGGEDIN, false);
						lInformation.AddParam(ParamsInfo.PK_REPORT_QUANEFEN_USER_ID, string.Empty);
					}

					// Only the request command differs by type; every type sends the same
					// parameter set.
					switch (ReportType) {
						case (NEW_REPORT_TYPE.DISSERVICE):
							PerformGetAndFillInformation<ResponseResult>(CommandType.COMMANDREQUEST.SET_SEGNALATION, lInformation, true);
							break;
						case (NEW_REPORT_TYPE.BULKY):
							PerformGetAndFillInformation<ResponseResult>(CommandType.COMMANDREQUEST.SET_CALL_SERVICE_BULKY, lInformation, true);
							break;	
						case (NEW_REPORT_TYPE.PRUNING):
							PerformGetAndFillInformation<ResponseResult>(CommandType.COMMANDREQUEST.SET_CALL_SERVICE_PRUNING, lInformation, true);
							break;	
						case (NEW_REPORT_TYPE.OTHERS):
							PerformGetAndFillInformation<ResponseResult>(CommandType.COMMANDREQUEST.SET_CALL_SERVICE_OTHER, lInformation, true);
							break;		
					}
				}
			}		
		}

		/// <summary>
		/// Calls the base handling first, then re-enables the button. After the user dismisses the
		/// success alert, it asks the page helper to close the page.
		/// </summary>
		protected async override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			SubmitButtonEnabled = true;
			OnPropertyChanged("SubmitButtonEnabled");

			if (ReportType == NEW_REPORT_TYPE.DISSERVICE)
			{
				await m_ContentPage.DisplayAlert(Strings.ReportSendedSuccessAlertTitle, Strings.ReportSendedSuccessAlertMessage  , Strings.Close);
				m_MainFormsPageHelper.ClosePage(null);
			}
			else
			{
				await m_ContentPage.DisplayAlert(Strings.CallServiceSendedSuccessAlertTitle, Strings.CallServiceSendedSuccessAlertMessage  , Strings.Close);
				m_MainFormsPageHelper.ClosePage(null);
			}
		}

		/// <summary>
		/// The response is cast to ResponseResult to read errCode. "1000" goes to
		/// OnConnectionLostError. "1001" gets the same alert-and-close as a successful disservice
		/// submission. Any other code is passed to OnGenericError. The button is re-enabled after
		/// every branch.
		/// </summary>
		protected async override void PerformErrorRequestResult<T>(T iResponseResult) 
		{			 
			var lResult = iResponseResult as ResponseResult;

			switch (lResult.errCode)
			{
				case  "1000" :
					OnConnectionLostError();
					break;
				case  "1001":
					await m_ContentPage.DisplayAlert(Strings.ReportSendedSuccessAlertTitle, Strings.ReportSendedSuccessAlertMessage  , Strings.Close);
					m_MainFormsPageHelper.ClosePage(null);
					break;
				default:
					OnGenericError(lResult.errCode);
					break;	
			}
		
			SubmitButtonEnabled = true;
			OnPropertyChanged("SubmitButtonEnabled");
		}
		
		private async void SelectImageOrPhotoHandleAction(object obj) 
		{
			// The source is chosen first; the count and limit checks come after the sheet is
			// dismissed.
			var ls = await m_ContentPage.DisplayActionSheet(Strings.AddPhotoButtonText, Strings.Cancell, null, Strings.AddPhotoFromGalleyButtonText, Strings.AddPhotoFromCameraButtonText);
			
			var lImageCounter = 0;
			foreach (var lItem in ReportsModel.PhotosList)
			{
				if (lItem.IsSetted)
					lImageCounter++;
			}			

			// Stops silently at the limit, which is 4 in the multi-photo layout and 1 in the
			// single-photo layout. Below the limit, the count becomes the target index: with 2
			// photos set, the new photo goes to index 2, the third slot.
			if (lImageCounter == (Image2IsVisible ? MAX_NUMBER_OF_PHOTOS : 1)) 
			{				
				return;
			}
						
			/* se è android, faccio la richiesta di autorizzazione storage e fotocamera */
			var permissionsType = new List<Plugin.Permissions.Abstractions.Permission>();

			// On Android, any of camera and storage that is not granted is requested in one call.
			// The outcome is not inspected here; a denial surfaces in TakePhoto as
			// MediaPermissionException.
			if (Device.RuntimePlatform == Device.Android)
			{
				if (await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera) != PermissionStatus.Granted)
					permissionsType.Add(Plugin.Permissions.Abstractions.Permission.Camera);

				if (await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage) != PermissionStatus.Granted)
					permissionsType.Add(Plugin.Permissions.Abstractions.Permission.Storage);

				if (permissionsType.Count > 0)
					await CrossPermissions.Current.RequestPermissionsAsync(permissionsType.ToArray());
			}
			
			// Cancel or dismissing the sheet matches neither option, so nothing is taken.
			if (ls == Strings.AddPhotoFromGalleyButtonText)
			{
				await TakePhoto( 
						PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_GALLERY,
						lImageCounter
					);
			} 
			else if (ls == Strings.AddPhotoFromCameraButtonText)
			{
				await TakePhoto(
					PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_CAMERA,
					lImageCounter
					);
			}
		}
		
		private async Task TakePhoto(PhotoModel.PhotoOrigin iPhotoOrigin, int iPos)
		{
			// The media plugin is initialized before any capability query or capture.
			await CrossMedia.Current.Initialize();

			MediaFile lReceivedFile = null;

			if (iPhotoOrigin == PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_CAMERA)
			{
				/*In caso di errore sulla fotocamera, stampa un allert dove da la possibilita di aprire le impostazioni
				 * dell'app per dare i permessi */
				try
				{	
					// If the capability check reports no camera, the user is alerted and nothing
					// is stored. If the check itself throws, the exception is swallowed and
					// capture is still attempted.
					if (!(CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported))
					{
						await m_ContentPage.DisplayAlert(Strings.TakePhotoCameraUnsupportedTitle, Strings.TakePhotoCameraUnsupportedMessage, Strings.OkButton);
						return;
					}
				}
				catch
				{
				}

				try
				{
					// Names the file from local time to the second and requests the plugin's small
					// photo size.
					var mediaOptions = new StoreCameraMediaOptions
					{
						Directory = "Riciclario",
						Name = $"{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.jpg",
						PhotoSize = PhotoSize.Small
					};

					var file = await CrossMedia.Current.TakePhotoAsync(mediaOptions);
					lReceivedFile = file;
				}
				catch (Plugin.Media.Abstractions.MediaPermissionException exCamera)
				{						
					// Shows a Settings button; choosing it opens the app settings. Either way,
					// nothing is stored.
					if (await m_ContentPage.DisplayAlert(Strings.TakePhotoCameraUnsupportedTitle, Strings.TakePhotoCameraUnsupportedMessage, Strings.Settings,Strings.OkButton))
						CrossPermissions.Current.OpenAppSettings();
					return;
				}
			}
			else
			{				
				try
				{	
					// Same pattern as the camera branch: an unsupported picker alerts and returns,
					// and an exception from the check is ignored.
					if (!CrossMedia.Current.IsPickPhotoSupported)
					{
						await m_ContentPage.DisplayAlert(Strings.TakePhotoGalleryUnsupportedTitle, Strings.TakePhotoGalleryUnsupportedMessage, Strings.OkButton);
						return;
					}
				}
				catch
				{
				}

				try
				{
					var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions { PhotoSize = PhotoSize.Small });
					lReceivedFile = file;
				}
				catch (Plugin.Media.Abstractions.MediaPermissionException exGallery)
				{
					// A permission failure when picking offers the app settings, like the camera
					// branch.
					if (await m_ContentPage.DisplayAlert(Strings.TakePhotoGalleryUnsupportedTitle, Strings.TakePhotoGalleryUnsupportedMessage, Strings.Settings,Strings.OkButton))
						CrossPermissions.Current.OpenAppSettings();
					return;
				}
			}

			// A null file, for example from cancelling the camera or picker, changes nothing.
			if (lReceivedFile != null)
			{
				// Replaces an existing entry, such as a placeholder left by RemoveImageAt, or
				// appends when the list is still shorter than the index.
				if ((ReportsModel.PhotosList.Count) > iPos)
				{
					ReportsModel.PhotosList[iPos] = new PhotoModel(lReceivedFile);
				}
				else
				{
					ReportsModel.PhotosList.Add(new PhotoModel(lReceivedFile));
				}	

				// Notifies only the slot that changed. The images error is also cleared, since at
				// least one photo now exists.
				if (iPos == 0)
				{
					OnPropertyChanged("EditPhoto1IsVisible");							
					OnPropertyChanged("Photo1ViewModel");							
				}
				else if (iPos == 1)
				{
					OnPropertyChanged("EditPhoto2IsVisible");				
					OnPropertyChanged("Photo2ViewModel");					
				}
				else if (iPos == 2)
				{
					OnPropertyChanged("EditPhoto3IsVisible");					
					OnPropertyChanged("Photo3ViewModel");					
				}
				else if (iPos == 3)
				{
					OnPropertyChanged("EditPhoto4IsVisible");	
					OnPropertyChanged("Photo4ViewModel");	
				}

				ImagesErrorIsVisible = false;
				OnPropertyChanged("ImagesErrorIsVisible");	
			}
		}

		private void RemoveImage1HandleAction() 
		{
			RemoveImageAt(0);
		}

		private void RemoveImage2HandleAction() 
		{
			RemoveImageAt(1);
		}

		private void RemoveImage3HandleAction() 
		{
			RemoveImageAt(2);
		}
		
		private void RemoveImage4HandleAction() 
		{
			RemoveImageAt(3);
		}

		/// <summary>
		/// Blanks the chosen slot, then removes the first unset entry and appends a blank one, so
		/// set photos stay packed from index 0. This matches the set-count-as-index rule in
		/// SelectImageOrPhotoHandleAction. Example: A,B,C,blank with slot 1 removed becomes
		/// A,blank,C,blank, then A,C,blank,blank. Since photos may shift, all four slots are
		/// notified.
		/// </summary>
		private void RemoveImageAt(int iPosition)
		{
			if (ReportsModel.PhotosList[iPosition] != null)
			{
				ReportsModel.PhotosList[iPosition] = new PhotoModel();
				for (var i = 0;  i < ReportsModel.PhotosList.Count; i++) 
				{
					if (!ReportsModel.PhotosList[i].IsSetted) 
					{
						ReportsModel.PhotosList.RemoveAt(i);		
						ReportsModel.PhotosList.Add(new PhotoModel()); //E` necessario rimettere l'ultima imagine vuota altrimenti non puo' essere ripresa la foto successivamente
										
						OnPropertyChanged("EditPhoto1IsVisible");
						OnPropertyChanged("Photo1ViewModel");
						OnPropertyChanged("EditPhoto2IsVisible");
						OnPropertyChanged("Photo2ViewModel");
						OnPropertyChanged("EditPhoto3IsVisible");
						OnPropertyChanged("Photo3ViewModel");
						OnPropertyChanged("EditPhoto4IsVisible");
						OnPropertyChanged("Photo4ViewModel");
						return;
					}
				}
			}			
		}

		/// <summary>
		/// Indexes beyond the list yield a new, unstored empty PhotoModel. This lets bindings and
		/// the IsSetted checks treat slots that were never filled as empty without null checks.
		/// </summary>
		private PhotoModel GetPhotoAt(int iPos)
		{
			if (ReportsModel.PhotosList.Count > iPos)
				return ReportsModel.PhotosList[iPos];

			return new PhotoModel();
		}
		public PhotoModel Photo1ViewModel { get { return GetPhotoAt(0); } }
		public PhotoModel Photo2ViewModel { get { return GetPhotoAt(1); } }
		public PhotoModel Photo3ViewModel { get { return GetPhotoAt(2); } }
		public PhotoModel Photo4ViewModel { get { return GetPhotoAt(3); } }


		/// <summary>
		/// Shown only for slots holding a photo; TakePhoto and RemoveImageAt raise these together
		/// with the matching Photo property.
		/// </summary>
		public bool EditPhoto1IsVisible { get { return Photo1ViewModel.IsSetted; } }
		public bool EditPhoto2IsVisible { get { return Photo2ViewModel.IsSetted; } }

		public bool EditPhoto3IsVisible { get { return Photo3ViewModel.IsSetted; } }
		public bool EditPhoto4IsVisible { get { return Photo4ViewModel.IsSetted; } }


		////! Events
		private async void OpenTermsAndConditionsActionHandle(object obj) {
			// Opens the terms page as a modal inside its own NavigationPage; the content id, type
			// and error behaviour are passed through unchanged.
			await m_ContentPage.Navigation.PushModalAsync(new NavigationPage(new WebViewPage(m_MainFormsPageHelper, ParamsInfo.PK_WEBVIEWTYPE_TEMS_AND_CONDITIONS_ID_CONTENT, Strings.TermsAndConditionsPageTitle, ParamsInfo.PK_WEBVIEWTYPE_TEMS_AND_CONDITIONS_TYPE_CONTENT, true, ErrorBehaviourCode.POP_MODAL_PAGE)));
		}

		private void TermsAndConditionsCheckActionHandle(object obj)
		{			
			// Each tap flips the flag that Validate reads, then swaps the icon and notifies the
			// binding.
			m_TermsAndConditionChecked = !m_TermsAndConditionChecked;

			if (m_TermsAndConditionChecked) {
				TermsAndConditionIcon = "\uE86C";//check
			} else {
				TermsAndConditionIcon = "\uE907"; //box vuoto
			}

			OnPropertyChanged("TermsAndConditionIcon");
		}
	}
}

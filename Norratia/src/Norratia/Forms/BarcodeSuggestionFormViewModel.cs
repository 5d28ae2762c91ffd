/*
 * Runs a page where the user suggests a product for a barcode by choosing a photo from the gallery
 * or camera and typing a description, then passing the barcode, the description and the photo as
 * base64 to the base class's request method. The page's three commands route to the handlers
 * below. The chosen photo is kept in m_PhotoModel, and its Source replaces the placeholder in
 * ImageSource. On first appearance the storage permission is checked once, with an offer to open
 * app settings if it is refused. When PerformRequestResult runs, a success alert is shown and the
 * page is popped.
 */
using System;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Norratia.Forms {
    public class BarcodeSuggestionFormViewModel : SLModelView {
        /// <summary>
        /// Set once in the constructor and only checked, for a length of at least 5, when the user
        /// sends.
        /// </summary>
        private string m_BarCode;
        /// <summary>
        /// Stays null until a photo is picked or taken, and sending is refused while it is null.
        /// </summary>
        private PhotoModel m_PhotoModel;

        public Command SelectImageOrPhotoButtonCommand { get; private set; }
        public Command SendBarCodeSuggestionButtonCommand { get; private set; }
        public Command BackButtonCommand { get; private set; }

        /// <summary>
        /// Bound from the page; null and empty text are both rejected at send time, each with its
        /// own message.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// A plain auto property, so TakePhoto raises the change notification itself after
        /// replacing the placeholder image name.
        /// </summary>
        public string ImageSource { get; private set; }

        public BarcodeSuggestionFormViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, string iBarCode) : base(iContentPage, iMainFormsPageHelper) {
            m_BarCode = iBarCode;

            ImageSource = "img_TakePhotoPlaceholder.png";

            SelectImageOrPhotoButtonCommand = new Command(SelectImageOrPhotoHandleAction);
            SendBarCodeSuggestionButtonCommand = new Command(SendToSeverHandleAction);
            BackButtonCommand = new Command(BackButtonHandleAction);
        }

        public override void OnAppearing() {
            // Guards against repeating the permission prompt when the page reappears, for example
            // after returning from the picker, camera or settings.
            if (m_PageAlreadyAppeared) {
                return;
            }

            m_PageAlreadyAppeared = true;

            // This is async void, so OnAppearing returns without waiting for the permission check.
            CheckGalleyPermissions();
        }

        //-----------------------------------------------------------------------------
        async void SelectImageOrPhotoHandleAction(object obj) {
            // DisplayActionSheet returns the tapped button's text, so it is compared with the same
            // string constants; cancel or dismissal matches neither branch and nothing happens.
            var t_Picker_Result = await ((Page)m_ContentPage).DisplayActionSheet(Strings.AddPhotoButtonText, Strings.Cancell, null, Strings.AddPhotoFromGalleyButtonText, Strings.AddPhotoFromCameraButtonText);

            if (t_Picker_Result == Strings.AddPhotoFromGalleyButtonText) {
                await TakePhoto(PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_GALLERY);
            } else if (t_Picker_Result == Strings.AddPhotoFromCameraButtonText) {
                await TakePhoto(PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_CAMERA);
            }
        }

        //-----------------------------------------------------------------------------
        async Task TakePhoto(PhotoModel.PhotoOrigin iPhotoOrigin) {
            // The media plugin must be initialized before its availability flags are read.
            await CrossMedia.Current.Initialize();

            MediaFile t_File = null;

            if (iPhotoOrigin == PhotoModel.PhotoOrigin.PK_PHOTO_ORIGIN_CAMERA) {
                // A missing camera only shows an alert, while the gallery branch also offers to
                // open settings.
                if (CrossMedia.Current.IsCameraAvailable == false || CrossMedia.Current.IsTakePhotoSupported == false) {
                    await ((Page)m_ContentPage).DisplayAlert(Strings.TakePhotoCameraUnsupportedTitle, Strings.TakePhotoCameraUnsupportedMessage, Strings.OkButton);
                    return;
                }

                try {
                    t_File = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions {
                        Directory = "Riciclario",
                        Name = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg",
                        PhotoSize = PhotoSize.Small,
                    });
                } catch (MediaPermissionException) {
                    await ((Page)m_ContentPage).DisplayAlert(Strings.TakePhotoCameraUnsupportedTitle, Strings.TakePhotoCameraUnsupportedMessage, Strings.OkButton);
                    return;
                }
            } else {
                if (CrossMedia.Current.IsPickPhotoSupported == false) {
                    // With both accept and cancel buttons, DisplayAlert returns true only for the
                    // accept button, so settings open only when it is pressed.
                    if (await ((Page)m_ContentPage).DisplayAlert(Strings.TakePhotoGalleryUnsupportedTitle, Strings.TakePhotoGalleryUnsupportedMessage, Strings.CameraPermissionsOpenSettingsText, Strings.Cancell)) {
                        CrossPermissions.Current.OpenAppSettings();
                    }

                    return;
                }

                try {
                    t_File = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions {
                        PhotoSize = PhotoSize.Small,
                    });
                } catch (MediaPermissionException) {
                    if (await ((Page)m_ContentPage).DisplayAlert(Strings.TakePhotoGalleryUnsupportedTitle, Strings.TakePhotoGalleryUnsupportedMessage, Strings.CameraPermissionsOpenSettingsText, Strings.Cancell)) {
                        CrossPermissions.Current.OpenAppSettings();
                    }

                    return;
                }
            }

            // The result is null when the user backs out of the camera or picker; any earlier
            // photo and image are kept.
            if (t_File == null) {
                return;
            }

            m_PhotoModel = new PhotoModel(t_File);

            ImageSource = m_PhotoModel.Source;

            OnPropertyChanged("ImageSource");
        }

        //-----------------------------------------------------------------------------
        async void SendToSeverHandleAction() {
            // Checks run in order: photo, description, then barcode. The first failure shows its
            // alert and stops the send.
            if (m_PhotoModel == null) {
                await ((Page)m_ContentPage).DisplayAlert(Strings.SelectAPhotoErrorTitle, Strings.SelectAPhotoErrorMessage, Strings.OkButton);
                return;
            }

            if (Description == null) {
                await ((Page)m_ContentPage).DisplayAlert(Strings.DescriptionTooShortTitle, Strings.DescriptionEmptyMessage, Strings.OkButton);
                return;
            } else if (Description.Length < 1) {
                await ((Page)m_ContentPage).DisplayAlert(Strings.DescriptionTooShortTitle, Strings.DescriptionTooShortMessage, Strings.OkButton);
                return;
            }

            // For example, "1234" is rejected and "12345" passes.
            if (m_BarCode.Length < 5) {
                await ((Page)m_ContentPage).DisplayAlert(Strings.BarCodeNotValidTitle, Strings.BarCodeNotValidMessage, Strings.OkButton);
                return;
            }

            // The image travels as a base64 string parameter next to the barcode and description.
            var t_Base64 = Utils.GetBase64FromImage(m_PhotoModel.ImageFile);

            var t_Data = new CoreForms.InformationData();

            t_Data.AddParam(CoreForms.ParamsInfo.PK_BARCODE, m_BarCode);
            t_Data.AddParam(CoreForms.ParamsInfo.PK_BARCODE_DESCRIPTION, Description);
            t_Data.AddParam(CoreForms.ParamsInfo.PK_IMG_BASE64, t_Base64);

            // A successful ResponseResult arrives through the PerformRequestResult override below.
            PerformGetAndFillInformation<CoreForms.ResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_SEND_BARCODESUGGEST, t_Data, true);
        }

        //-----------------------------------------------------------------------------
        protected async override void PerformRequestResult<T>(T iResponseResult) {
            // The base handling runs first, and the page is popped only after the user closes the
            // success alert.
            base.PerformRequestResult<T>(iResponseResult);

            await ((Page)m_ContentPage).DisplayAlert(Strings.BarcodeSuggestionSuccessTitle, Strings.BarcodeSuggestionSuccessMessage, Strings.OkButton);

            await ((Page)m_ContentPage).Navigation.PopAsync();
        }

        //-----------------------------------------------------------------------------
        async void BackButtonHandleAction(object obj) {
            // Leaves the page without sending anything.
            await ((Page)m_ContentPage).Navigation.PopAsync();
        }

        //-----------------------------------------------------------------------------
        async void CheckGalleyPermissions() {
            // Any exception from the permission calls is swallowed, so the page stays usable
            // without a message; picking still reports its own permission failures.
            try {
                PermissionStatus t_PermissionsStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);

                if (t_PermissionsStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted) {
                    // The rationale result is not used; the request below runs either way.
                    await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage);

                    var t_Resuls = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Storage });
                    // If the result lacks a Storage entry, the earlier non-granted status is kept
                    // and the settings offer follows.
                    if (t_Resuls.ContainsKey(Permission.Storage)) {
                        t_PermissionsStatus = t_Resuls[Permission.Storage];
                    }
                }

                if (t_PermissionsStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted) {
                    if (await ((Page)m_ContentPage).DisplayAlert(Strings.TakePhotoGalleryUnsupportedTitle, Strings.TakePhotoGalleryUnsupportedMessage, Strings.CameraPermissionsOpenSettingsText, Strings.Cancell)) {
                        CrossPermissions.Current.OpenAppSettings();
                    }
                }
            } catch (Exception) { }
        }
    }
}

/*
 * Drives a barcode lookup screen that takes either a camera scan or a typed code, sends it to the
 * server, and then opens a product details page or a not-found prompt from the reply. One scanner
 * page, built in the constructor and reused, is pushed once camera permission is granted and
 * popped when OnScanResult fires; both input paths end in PerformProcessBarcodeToServer. The
 * m_ManualBarcode flag, set by whichever path started the lookup, tells the result and error
 * overrides which control to show again and which stored code to offer for a suggestion. The
 * visibility flags are plain properties, so each change is followed by an explicit
 * OnPropertyChanged call.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;


namespace Norratia.Forms
{
    public class BarcodeScanningViewModel : SLModelView
    {
        public Command StartScanningButtonCommand { get;  private set; }
        public Command ShowManualBarcodeEntryCommand { get;  private set; }
        public Command ProcessManualBarcodeCommand { get;  private set; }
        public Command ShowBarcodeScannerButtonCommand { get;  private set; }

        public bool ShowScanButton { get; private set; }
        public bool ShowActivityIndicator { get; private set; }
        public bool ShowBarcodeEntry { get; private set; }
        public bool BarcodeManualErrorIsVisible { get; set;}
        public string ManualBarcodeEntryValue { get; set;}

        private ZXing.Net.Mobile.Forms.ZXingScannerPage m_ScannerPage;
        private string m_BarcodeScanned;
        private bool m_ManualBarcode;


        public BarcodeScanningViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper)
            : base(iContentPage, iMainFormsPageHelper)
        {
            StartScanningButtonCommand = new Command(OnStartScanningButtonPressed);
            ShowManualBarcodeEntryCommand = new Command(ShowBarcodeEntryHandleAction);
            ProcessManualBarcodeCommand = new Command(ProcessManualBarcodeHandleAction);
            // ShowBarcodeScannerButtonCommand runs ShowManualBarcodeEntryHandleAction, which
            // returns to the scan button and clears the entry, while ShowManualBarcodeEntryCommand
            // runs ShowBarcodeEntryHandleAction, which opens the entry form.
            ShowBarcodeScannerButtonCommand = new Command(ShowManualBarcodeEntryHandleAction);

            // Decoding is limited to EAN-13 and EAN-8; TryHarder and TryInverted spend more time
            // per frame so harder or light-on-dark codes can still be read.
            var options = new ZXing.Mobile.MobileBarcodeScanningOptions
            {
                AutoRotate = false,
                TryInverted = true,
                TryHarder = true,
                PossibleFormats = new List<ZXing.BarcodeFormat>
                {
                    ZXing.BarcodeFormat.EAN_13,
                    ZXing.BarcodeFormat.EAN_8
                },
                PureBarcode = true
            };

            ShowScanButton = true;
            ShowActivityIndicator = false;
            ShowBarcodeEntry = false;
            BarcodeManualErrorIsVisible = false;
            
            // The page lives as long as this view model, and the handler is attached only here, so
            // pushing the same page again for a later scan adds no duplicate handler.
            this.m_ScannerPage = new ZXing.Net.Mobile.Forms.ZXingScannerPage(options);
            this.m_ScannerPage.OnScanResult += OnScanResult;
        }

        public override void OnAppearing()
        {
            // The analytics view is sent only on the first call; later appearances return at once.
            if (this.m_PageAlreadyAppeared)
                return;
            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.BAR_SCANCODE_NAME);
            this.m_PageAlreadyAppeared = true;
        }


        async void OnStartScanningButtonPressed()
        {
            // Marks this lookup as a scan, so the result handlers restore the scan button and the
            // suggestion path uses m_BarcodeScanned.
            this.m_ManualBarcode = false;

            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status != PermissionStatus.Granted)
                {
                    // The rationale answer is ignored; the permission request is made either way.
                    await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Camera);
                
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                    // If the reply has no camera entry, status keeps its earlier non-granted value
                    // and the denial branch runs.
                    if (results.ContainsKey(Permission.Camera))
                        status = results[Permission.Camera];
                }

                if (status == PermissionStatus.Granted)
                {
                    this.m_ScannerPage.IsScanning = true;
                    #pragma warning disable
                    // Every 2 seconds the callback refocuses while scanning; because it returns
                    // IsScanning, the tick after OnScanResult clears the flag stops the timer.
                    // Each button press starts its own timer.
                    Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                    {
                        if (this.m_ScannerPage.IsScanning)
                            this.m_ScannerPage.AutoFocus();
                        return this.m_ScannerPage.IsScanning;
                    });
                    await m_ContentPage.Navigation.PushAsync(this.m_ScannerPage, false);
                }
                else
                {
                    // Accepting the alert opens the app's settings page; cancelling leaves the
                    // screen as it is.
                    if(await m_ContentPage.DisplayAlert("", Strings.CameraPermissionsDeniedMessage, Strings.CameraPermissionsOpenSettingsText, Strings.Cancell))
                        CrossPermissions.Current.OpenAppSettings();
                }
            }
            catch (Exception)
            {
            }
        }



        private void OnScanResult(ZXing.Result iResult)
        {
            // Clearing IsScanning first stops further results and lets the autofocus timer end on
            // its next tick.
            this.m_ScannerPage.IsScanning = false;

            // Navigation is marshalled onto the main thread; the scanner is popped before the
            // request so the details page is later pushed over this page.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Dismiss the scanner page
                await m_ContentPage.Navigation.PopAsync();

                // Kept so the not-found path can offer this code for a suggestion.
                this.m_BarcodeScanned = iResult.Text;

                // Perform the request to server
                PerformProcessBarcodeToServer(this.m_BarcodeScanned);
            });
        }



        // ----------------

        public void PerformProcessBarcodeToServer(string iBarcode)
        {
            // Both controls stay hidden while the request runs; PerformRequestResult or
            // PerformErrorRequestResult shows one of them again.
            ShowScanButton = false;
            OnPropertyChanged("ShowScanButton");
            ShowBarcodeEntry = false;
            OnPropertyChanged("ShowBarcodeEntry");
            
            CoreForms.InformationData iData = new CoreForms.InformationData();
            iData.AddParam(CoreForms.ParamsInfo.PK_GARBAGE_BARCODE, iBarcode);

            PerformGetAndFillInformation<GarbageProductDetailsResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_GARBAGEPRODUCTDETAILS, iData, true);
        }



        async protected override void PerformRequestResult<T>(T iResponseResult)
        {
            // The base handling runs before the controls are restored and the details page is
            // pushed.
            base.PerformRequestResult(iResponseResult);


            Device.BeginInvokeOnMainThread(() =>
            {
                if (this.m_ManualBarcode)
                {
                    ShowBarcodeEntry = true;
                    OnPropertyChanged("ShowBarcodeEntry");
                }
                else
                {
                    ShowScanButton = true;
                    OnPropertyChanged("ShowScanButton");
                }
            });

            // The as-cast gives null for any other response type, so reading Data would then throw
            // a NullReferenceException.
            GarbageProductDetailsModel iGarbageProductDetailsModel = (iResponseResult as Norratia.Forms.GarbageProductDetailsResponseResult).Data;

            // Goto the details page
            await m_ContentPage.Navigation.PushAsync(new BarcodeProductDetailsPage(this.m_MainFormsPageHelper, iGarbageProductDetailsModel));
        }
        




        async protected override void PerformErrorRequestResult<T>(T iResponseResult)
        {
            // The control the lookup came from is restored whatever the error.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (this.m_ManualBarcode)
                {
                    ShowBarcodeEntry = true;
                    OnPropertyChanged("ShowBarcodeEntry");
                }
                else
                {
                    ShowScanButton = true;
                    OnPropertyChanged("ShowScanButton");
                }
            });

            // Error code "1" is treated as not found and handled here, so the base error handling
            // never runs for it.
            if ((iResponseResult as CoreForms.ResponseResult).errCode == "1")
            {
                if (await m_ContentPage.DisplayAlert(Strings.BarCodeScanningNotFoundAlertTitle, Strings.BarCodeScanningNotFoundAlertMessage, Strings.BarcodeSuggestionButton, Strings.Cancell))
                {
                    // The code offered is the typed value after space removal, or the last scanned
                    // one, depending on which path started the lookup.
                    var iBarcode = this.m_BarcodeScanned;
                    if (this.m_ManualBarcode)
                        iBarcode = this.ManualBarcodeEntryValue;

                    await m_ContentPage.Navigation.PushAsync(new BarCodeSuggestionPage(this.m_MainFormsPageHelper, iBarcode));
                }
            }
            else
            {
                // Every other error code goes to the base handling.
                base.PerformErrorRequestResult(iResponseResult);
            }
        }

        // ----------------
        // Handle Actions of Barcodes Manual and scan or entry

        private void ShowBarcodeEntryHandleAction(object obj)
        {
            ShowScanButton = false;
            ShowBarcodeEntry = true;
            OnPropertyChanged("ShowScanButton");
            OnPropertyChanged("ShowBarcodeEntry");
        }

        private void ProcessManualBarcodeHandleAction(object obj)
        {
            // Manual mode is set before validation, so a rejected entry still switches the
            // handlers and suggestion path to the typed value.
            this.m_ManualBarcode = true;
            this.BarcodeManualErrorIsVisible = false;

            // Null and empty both show the error and stop here.
            if (string.IsNullOrEmpty(this.ManualBarcodeEntryValue))
            {
                this.BarcodeManualErrorIsVisible = true;
                OnPropertyChanged("BarcodeManualErrorIsVisible");
                return;
            }
                
            // Remove all spaces in the Barcode
            this.ManualBarcodeEntryValue = this.ManualBarcodeEntryValue.Replace(" ", "");
            // Only length is checked, 8 to 13 inclusive: "5 901234 123457" becomes 13 characters
            // and is sent, while "1234 567" becomes 7 and is rejected.
            if (this.ManualBarcodeEntryValue.Length < 8 || this.ManualBarcodeEntryValue.Length > 13)
            {
                this.BarcodeManualErrorIsVisible = true;
                OnPropertyChanged("BarcodeManualErrorIsVisible");
                return;
            }

            // Call norratia - CR_GET_GARBAGEPRODUCTDETAILS
            PerformProcessBarcodeToServer(this.ManualBarcodeEntryValue);
            // Notifies the error flag cleared at the start, hiding any earlier error once a valid
            // code has been sent.
            OnPropertyChanged("BarcodeManualErrorIsVisible");
        }

        private void ShowManualBarcodeEntryHandleAction(object obj)
        {
            // Returns to the scan button, clears the typed code and hides the error, then notifies
            // all four bound properties.
            ShowScanButton = true;
            ShowBarcodeEntry = false;
            this.ManualBarcodeEntryValue = string.Empty;
            this.BarcodeManualErrorIsVisible = false;

            OnPropertyChanged("ShowScanButton");
            OnPropertyChanged("ShowBarcodeEntry");
            OnPropertyChanged("ManualBarcodeEntryValue");
            OnPropertyChanged("BarcodeManualErrorIsVisible");
        }
    }
}

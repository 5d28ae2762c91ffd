/*
 * Holds the state and commands for a product details page opened from a barcode. It is filled
 * either from a model passed in or from a request sent by product id. The model path sets the
 * visibility flags at once, and its back command pops navigation. The id path starts with an empty
 * model and sets IsBusy. The response arrives in PerformRequestResult, which recomputes the same
 * flags and raises change notifications by name. InitUI registers a MessagingCenter subscription,
 * and the back handlers and the not-found path remove it before leaving.
 */
using System;
using Xamarin.Forms;
using CoreForms;

namespace Norratia.Forms
{
    public class BarcodeProductDetailsViewModel : SLModelView
    {
        /// <summary>
        /// Replaced wholesale when the response arrives; bindings only see the new instance because
        /// of the explicit OnPropertyChanged call.
        /// </summary>
        public GarbageProductDetailsModel GarbageProductDetailsModel { get; private set; }

        public Command OpenURLCommand { get; private set; }

        public Command BackButtonCommand { get; private set; }

        public Command OpenFullImageCommand { get; private set; }

        /// <summary>
        /// These flags use plain private setters that raise nothing on change, so
        /// PerformRequestResult notifies them by name after setting them.
        /// </summary>
        public bool AllergenListIsVisible { get; private set; }

        public bool FreeListIsVisible { get; private set; }

        public bool StoreLinkIsVisible { get; private set; }

        public string StoreLabel { get; private set; }

        public BarcodeProductDetailsViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, GarbageProductDetailsModel iGarbageProductDetailsModel)
            : base(iContentPage, iMainFormsPageHelper)
        {
            // InitUI touches only the page and the subscription, so it can run before the commands
            // and model exist.
            InitUI();

            // On this path, back pops the navigation stack instead of closing through the page
            // helper.
            BackButtonCommand = new Command(BackButtonHandleAction);
            OpenURLCommand = new Command(OpenURLHandleAction);
            OpenFullImageCommand = new Command(OpenFullImageHandleAction);

            GarbageProductDetailsModel = iGarbageProductDetailsModel;

            // The lists must be non-null here because Count is read directly; for example, two
            // allergens show the list and zero hides it.
            AllergenListIsVisible = GarbageProductDetailsModel.AllergenList.Count > 0 ? true : false;
            FreeListIsVisible = GarbageProductDetailsModel.ThingFreeList.Count > 0 ? true : false;

            // The store link shows only for a non-empty StoreUrl; otherwise StoreLabel stays null.
            if (!string.IsNullOrEmpty(GarbageProductDetailsModel.StoreUrl))
            {
                StoreLabel = GarbageProductDetailsModel.StoreLabel;
                StoreLinkIsVisible = true;
            }
            else
            {
                StoreLinkIsVisible = false;
            }

            // The data is already present, so no loading state is shown.
            IsBusy = false;
        }

        /// <summary>
        /// Loading path: an empty model keeps the bindings from hitting null until the response
        /// arrives. The back command closes through the page helper.
        /// </summary>
        public BarcodeProductDetailsViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, string iIdProduct)
            : base(iContentPage, iMainFormsPageHelper)
        {
            InitUI();
            BackButtonCommand = new Command(BackButtonModalHandleAction);
            OpenURLCommand = new Command(OpenURLHandleAction);
            OpenFullImageCommand = new Command(OpenFullImageHandleAction);

            GarbageProductDetailsModel = new GarbageProductDetailsModel();
            // IsBusy stays true until PerformRequestResult clears it.
            IsBusy = true;
            PerformGetProductDetailsAsync(iIdProduct);
        }

        private void InitUI()
        {
            NavigationPage.SetHasNavigationBar(m_ContentPage, false);

            // Tapping a waste type opens its details page. The subscription is made on every
            // construction and removed when the page is closed.
            MessagingCenter.Subscribe<GarbageTypeInfoTemplate, int>(this, ParamsInfo.PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK, (sender, iGarbageTypeId) =>
            {
                m_ContentPage.Navigation.PushAsync(new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, iGarbageTypeId, false));
            });
        }

        public override void OnAppearing()
        {
            // The flag makes the analytics view go out once per view model, even when the page
            // reappears after a pushed page is popped.
            if (m_PageAlreadyAppeared)
            {
                return;
            }

            GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.BARCODEPRODUCTDETAILS);

            m_PageAlreadyAppeared = true;
        }

        /// <summary>
        /// Maps EcoRate 1 to 5 to the matching icon, so 3 gives rank 3. A null model or any other
        /// value, such as 0 or 7, falls back to the rank 1 icon.
        /// </summary>
        public string EcoReatingImg
        {
            get
            {
                if (GarbageProductDetailsModel == null)
                {
                    return ResourceImages.ic_eco_rank_1;
                }

                if (GarbageProductDetailsModel.EcoRate == 1) { return ResourceImages.ic_eco_rank_1; }
                if (GarbageProductDetailsModel.EcoRate == 2) { return ResourceImages.ic_eco_rank_2; }
                if (GarbageProductDetailsModel.EcoRate == 3) { return ResourceImages.ic_eco_rank_3; }
                if (GarbageProductDetailsModel.EcoRate == 4) { return ResourceImages.ic_eco_rank_4; }
                if (GarbageProductDetailsModel.EcoRate == 5) { return ResourceImages.ic_eco_rank_5; }

                return ResourceImages.ic_eco_rank_1;
            }
        }

        public void PerformGetProductDetailsAsync(string iProductId)
        {
            var vInformationData = new InformationData();
            vInformationData.AddParam(ParamsInfo.PK_BARCODE_PRODUCT_ID, iProductId);

            // The outcome comes back through the PerformRequestResult or PerformErrorRequestResult
            // override below, not as a return value.
            PerformGetAndFillInformation<GarbageProductDetailsResponseResult>(CommandType.COMMANDREQUEST.CR_GET_GARBAGEPRODUCTDETAILS, vInformationData, false);
        }

        protected override void PerformRequestResult<T>(T iResponseResult)
        {
            // The base handling runs before the model is swapped and the flags are recomputed.
            base.PerformRequestResult(iResponseResult);

            GarbageProductDetailsModel = (iResponseResult as GarbageProductDetailsResponseResult).Data;

            AllergenListIsVisible = GarbageProductDetailsModel.AllergenList.Count > 0 ? true : false;
            FreeListIsVisible = GarbageProductDetailsModel.ThingFreeList.Count > 0 ? true : false;

            if (!string.IsNullOrEmpty(GarbageProductDetailsModel.StoreUrl))
            {
                StoreLabel = GarbageProductDetailsModel.StoreLabel;
                StoreLinkIsVisible = true;
                // StoreLabel is notified only in the branch where it is assigned.
                OnPropertyChanged("StoreLabel");
            }
            else
            {
                StoreLinkIsVisible = false;
            }

            // These names must match the property names exactly, or the bindings will not refresh.
            OnPropertyChanged("GarbageProductDetailsModel");
            OnPropertyChanged("AllergenListIsVisible");
            OnPropertyChanged("FreeListIsVisible");
            OnPropertyChanged("StoreLinkIsVisible");
            OnPropertyChanged("EcoReatingImg");
            IsBusy = false;
        }

        protected override async void PerformErrorRequestResult<T>(T iResponseResult)
        {
            // errCode "1" is handled as product not found. The alert is awaited, then the
            // subscription is removed and the page closes. Any other code goes to the base
            // handler.
            if ((iResponseResult as ResponseResult).errCode == "1")
            {
                await m_ContentPage.DisplayAlert(string.Empty, Strings.BarCodeProductNotFoundMessage, Strings.CloseButton);
                MessagingCenter.Unsubscribe<GarbageTypeInfoTemplate, int>(this, ParamsInfo.PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK);
                m_MainFormsPageHelper.ClosePage(null);
            }
            else 
            {
                base.PerformErrorRequestResult(iResponseResult);
            }
        }

        private async void BackButtonHandleAction(object obj)
        {
            // Removing the subscription before leaving stops the InitUI handler from outliving
            // this page.
            MessagingCenter.Unsubscribe<GarbageTypeInfoTemplate, int>(this, ParamsInfo.PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK);
            await m_ContentPage.Navigation.PopAsync();
        }

        private void BackButtonModalHandleAction(object obj)
        {
            MessagingCenter.Unsubscribe<GarbageTypeInfoTemplate, int>(this, ParamsInfo.PK_MESSAGE_BARCODE_DETAILS_GARBAGE_TYPE_CLICK);
            m_MainFormsPageHelper.ClosePage(null);
        }

        private void OpenURLHandleAction(object obj)
        {
            // This is the same non-empty check that controls StoreLinkIsVisible.
            if (!string.IsNullOrEmpty(GarbageProductDetailsModel.StoreUrl))
            {
                Device.OpenUri(new System.Uri(GarbageProductDetailsModel.StoreUrl));
            }
        }

        private async void OpenFullImageHandleAction(object obj)
        {
            // Before the response arrives, this passes the empty model's NoCachedImgUrl.
            await m_ContentPage.Navigation.PushModalAsync(new BarcodeProductImagePage(GarbageProductDetailsModel.NoCachedImgUrl));
        }
    }
}

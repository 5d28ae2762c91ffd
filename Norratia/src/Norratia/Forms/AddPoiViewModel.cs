/*
 * Drives a page that creates a point of interest or edits an existing one, for car parking or
 * sweeping entries. Each constructor picks add or edit mode and sets the page texts for the POI
 * type. The submit command checks the title and address, then sends an add request built from the
 * shared PoiModel. When that request succeeds, PerformRequestResult deletes the old entry in edit
 * mode, closes the page and broadcasts PK_MESSAGE_UPDATE_LIST so that subscribed lists reload. The
 * position command hands the same PoiModel to a map page, and OnAppearing re-announces it so
 * bindings show its current values.
 */
using System;
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class AddPoiViewModel : SLModelView
    {
        #region properties

        /// <summary>
        /// Bound by the page and passed by reference to the map page; its Title and Address decide
        /// whether submit goes ahead.
        /// </summary>
        public PoiModel PoiModel { get; private set; }
        public String TitleImage { get; private set; }
        public String TitleText { get; private set; }
        public String NamePlaceholder { get; private set; }
        public String AddPoiButtonTitle { get; private set; }
        /// <summary>
        /// These auto-properties raise no change event when set, so Validation raises one by hand
        /// for each flag after setting them.
        /// </summary>
        public Boolean ValidationNameErrorIsVisible { get; private set; }
        public Boolean ValidationPositionErrorIsVisible { get; private set; }

        public Command AddPoiCommand { get; private set; }
        public Command OpenSelectPositionPageCommand { get; private set; }

        #endregion properties

        #region fields

        private PoiType m_PoiType;
        /// <summary>
        /// False by default, so only the PoiModel constructor turns on edit mode; the flag chooses
        /// the submit path and what happens after a successful response.
        /// </summary>
        private Boolean m_IsEditMode;
        
        #endregion fields

        #region  constructor

        public AddPoiViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, PoiType iPoiType) : base(iContentPage, iMainFormsPageHelper)
        {
            PoiModel = new PoiModel();
            AddPoiCommand = new Command(SubmitButtonHandleAction);
            OpenSelectPositionPageCommand = new Command(OpenPositionSelectionPageHandleAction);

            ValidationNameErrorIsVisible = false;
            ValidationPositionErrorIsVisible = false;

            // A PoiType other than these two sets none of the four texts, so they stay null.
            switch(iPoiType)
            {
                case PoiType.CAR_PARKING:
                    InitAddCarParkingUI();
                    break;
                case PoiType.SWEEPING:
                    InitAddCarSweepingUI();
                    break;
            }

            m_PoiType = iPoiType;
        }

        public AddPoiViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, PoiModel iPoiModel) : base(iContentPage, iMainFormsPageHelper)
        {
            m_IsEditMode = true;
            
            // The caller's model is edited in place rather than copied, so its Id is still there
            // for deleting the old entry after the re-add.
            PoiModel = iPoiModel;
            m_PoiType = iPoiModel.Type;

            AddPoiCommand = new Command(SubmitButtonHandleAction);
            OpenSelectPositionPageCommand = new Command(OpenPositionSelectionPageHandleAction);

            ValidationNameErrorIsVisible = false;
            ValidationPositionErrorIsVisible = false;

            switch (iPoiModel.Type)
            {
                case PoiType.CAR_PARKING:
                    InitEditCarParkingUI();
                    break;
                case PoiType.SWEEPING:
                    InitEditCarSweepingUI();
                    break;
            }
        }

        #endregion constructor

        #region Override
        
        public override void OnAppearing()
        {
            // This runs on every appearance, before the first-time check, so bindings reread the
            // model after returning from the position page.
            OnPropertyChanged("PoiModel");

            if (m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;
        } 

        #endregion Override
        #region private methods

        private void InitAddCarParkingUI()
        {
            TitleText = Strings.AddCarParkingPageTitle;
            TitleImage = "ic_CarParking";
            NamePlaceholder = Strings.AddCarParkingNamePlaceholder;
            AddPoiButtonTitle = Strings.AddCarParkingButtonText;
        }

        private void InitAddCarSweepingUI()
        {
            TitleText = Strings.AddSweepingServicePageTitle;
            TitleImage = "ic_SweepingService";
            NamePlaceholder = Strings.AddSweepingServiceNamePlaceholder;
            AddPoiButtonTitle = Strings.AddSweepingServiceButtonText;
        }

        private void InitEditCarParkingUI()
        {
            TitleText = Strings.AddCarParkingPageTitle;
            TitleImage = "ic_CarParking";
            NamePlaceholder = Strings.AddCarParkingNamePlaceholder;
            AddPoiButtonTitle = Strings.Confirm;
        }

        private void InitEditCarSweepingUI()
        {
            TitleText = Strings.AddSweepingServicePageTitle;
            TitleImage = "ic_SweepingService";
            NamePlaceholder = Strings.AddSweepingServiceNamePlaceholder;
            AddPoiButtonTitle = Strings.Confirm;
        }


        private void SubmitButtonHandleAction(object obj)
        {
            // When validation fails nothing is sent, and the error labels are shown instead.
            if(Validation() == true)
            {
                if(m_IsEditMode)
                {
                    PerformEditPoiAsync();
                }
                else
                {
                    PerformAddPoiAsync();
                }            
            }
        }

        private Boolean Validation()
        {
            Boolean isValid = true;
            
            // Both flags are reset first and both checks always run. A field fixed since the last
            // submit hides its error, and two missing fields show two errors at once.
            ValidationNameErrorIsVisible = false;
            ValidationPositionErrorIsVisible = false;

            if(String.IsNullOrEmpty(PoiModel.Title))
            {
                ValidationNameErrorIsVisible = true;
                isValid = false;
            }

            if(String.IsNullOrEmpty(PoiModel.Address))
            {
                ValidationPositionErrorIsVisible = true;
                isValid = false;
            }

            OnPropertyChanged("ValidationNameErrorIsVisible");
            OnPropertyChanged("ValidationPositionErrorIsVisible");

            return isValid;
        }
        
        private void PerformAddPoiAsync()
        {
            CoreForms.InformationData data = new CoreForms.InformationData();
            // Coordinates are sent as strings through StringUtils, the description is always
            // empty, and the type goes as the enum value.
            data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_LATITUDE, StringUtils.DoubleToString(PoiModel.Latitude));
            data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_LONGITUDE, StringUtils.DoubleToString(PoiModel.Longitude));
            data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_ADDRESS, PoiModel.Address);
            data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_TITLE, PoiModel.Title);
            data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_DESCRIPTION, "");
            data.AddParam(CoreForms.ParamsInfo.PK_TYPE, m_PoiType);

            PerformGetAndFillInformation<SweepingServiceListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_NEW_POI_ADDRESS, data);
        }


        /// <summary>
        /// An edit adds the entry again as new, and the old entry is deleted by Id only once the
        /// add has succeeded (in PerformRequestResult), so a failed add keeps the old one.
        /// </summary>
        private void PerformEditPoiAsync()
        {
            PerformAddPoiAsync();
        }


		/// <summary>
		/// Runs after the add request succeeds. In edit mode it then deletes the entry with the
		/// kept Id; a failed delete is reported, but the modal page still closes. Add mode pops the
		/// pushed page instead. In both cases the update message is sent last, after navigation.
		/// </summary>
		protected async override void PerformRequestResult <T> (T iResponseResult)
        {
            base.PerformRequestResult(iResponseResult);

            if(m_IsEditMode)
            {
                CoreForms.InformationData data = new CoreForms.InformationData();
                data.AddParam(CoreForms.ParamsInfo.PK_MYCAR_ENTRY_ID, PoiModel.Id);
                CoreForms.ResponseResult responseResult = await CoreForms.FrontController.Instance.Execute<CoreForms.ResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_SET_DELETE_POI_ADDRESS, data);
                if (responseResult.success == false)
                    PerformErrorRequestResult(responseResult);
                await m_ContentPage.Navigation.PopModalAsync();
            }
            else
            {
                await m_ContentPage.Navigation.PopAsync();
            }

            MessagingCenter.Send<PoiModel>(PoiModel, CoreForms.ParamsInfo.PK_MESSAGE_UPDATE_LIST);
            
        }

        private async void OpenPositionSelectionPageHandleAction(object obj)
        {
            // The map page receives this same PoiModel reference, not a copy.
            await m_ContentPage.Navigation.PushAsync(new SelectPositionFromMapPage(m_MainFormsPageHelper, PoiModel));
        }

        #endregion
    }
}

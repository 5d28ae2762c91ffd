/*
 * Shows one saved point from the PoiModel passed in and offers edit, delete and navigation.
 * Nothing is fetched on appearance, because all the data is already in the model. Delete asks for
 * confirmation and then sends a delete request with the point's id. When the response arrives, the
 * modal is closed and an update-list message is sent.
 */
using Xamarin.Forms;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using CoreForms;

namespace Norratia.Forms
{
	public partial class PoiDetailPage : ContentPage
	{
		private PoiDetailViewModel m_ViewModel;

		public PoiDetailPage(IMainFormsPageHelper iMainFormsPageHelper, PoiModel iPoiModel)
		{
			InitializeComponent();
			m_ViewModel = new PoiDetailViewModel(this, iMainFormsPageHelper, iPoiModel);
			BindingContext = m_ViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			m_ViewModel.OnAppearing();
		}
	}

	/// <summary>
	/// A saved address or parking spot, opened modally in its own navigation page: edit pushes the
	/// edit form (which closes the modal once saved), delete removes it and reloads the list.
	/// </summary>
	public class PoiDetailViewModel : SLModelView
	{
		public PoiModel PoiModel { get; private set; }

		public Command EditCommand { get; private set; }
		public Command DeleteCommand { get; private set; }
		public Command NavigateCommand { get; private set; }

		public PoiDetailViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, PoiModel iPoiModel)
			: base(iContentPage, iMainFormsPageHelper)
		{
			PoiModel = iPoiModel;
			PageTitle = iPoiModel.Title;
			// No load runs when the page opens, so busy is cleared straight away.
			IsBusy = false;

			// Back pops the modal page, which is how this page is shown.
			m_OnBackBehaviourCode = ErrorBehaviourCode.POP_MODAL_PAGE;
			AddToolbarCloseButton();

			EditCommand = new Command(async () => await m_ContentPage.Navigation.PushAsync(new AddPoiPage(m_MainFormsPageHelper, PoiModel)));
			DeleteCommand = new Command(PerformDeleteAsync);
			// The address and coordinates are handed to the external maps plugin, which opens
			// navigation there.
			NavigateCommand = new Command(async () => await CrossExternalMaps.Current.NavigateTo(PoiModel.Address, PoiModel.Latitude, PoiModel.Longitude, NavigationType.Default));
		}

		/// <summary>
		/// Left empty: every field comes from the model given to the constructor.
		/// </summary>
		public override void OnAppearing()
		{
		}

		/// <summary>
		/// async void because it is a Command action. Cancelling the alert returns before any
		/// request is sent.
		/// </summary>
		async void PerformDeleteAsync()
		{
			if (!await m_ContentPage.DisplayAlert(string.Empty, Strings.DeletePoiMessage, Strings.DeleteButton, Strings.Cancell))
				return;

			InformationData lData = new InformationData();
			lData.AddParam(ParamsInfo.PK_MYCAR_ENTRY_ID, PoiModel.Id);
			PerformGetAndFillInformation<ResponseResult>(CommandType.COMMANDREQUEST.CR_SET_DELETE_POI_ADDRESS, lData, true);
		}

		protected async override void PerformRequestResult<T>(T iResponseResult)
		{
			base.PerformRequestResult(iResponseResult);

			// The delete is the only request this view model sends, so every result lands here.
			// The modal closes first, and then PK_MESSAGE_UPDATE_LIST tells subscribers to reload
			// without the deleted point.
			await m_ContentPage.Navigation.PopModalAsync();
			MessagingCenter.Send<PoiModel>(PoiModel, ParamsInfo.PK_MESSAGE_UPDATE_LIST);
		}
	}
}

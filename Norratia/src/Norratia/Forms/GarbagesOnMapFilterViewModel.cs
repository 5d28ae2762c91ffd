/*
 * Drives the modal page that filters points of interest on the map. Choosing a filter type marks
 * it as the only selected item, publishes it through MessagingCenter under the reload-POI key and
 * closes the modal. Resetting publishes an empty model under the same key.
 */
using System;
using System.Collections.ObjectModel;


using Newtonsoft.Json;

using SkiaSharp;

using System.Net.Http; // Headers
using System.Net.Http.Headers;

using Xamarin.Forms;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;

using Microcharts;

using Xamarin.Forms.Maps;

using ZXing.Mobile;

namespace Norratia.Forms
{	
	public  class GarbagesOnMapFilterViewModel : SLModelView
	{
    ////////////////////////////////////////////////////////
    #region PROPERTIES DEFINITION - START - EMAIL MAIN FORM
    ////////////////////////////////////////////////////////

    public ObservableCollection<POIsItemListModel> FilterTypes
    {
      get;
      private set;
    }

    public POIsItemListModel SelectedType
    {
      get;
      private set;
    }

    public Command ClosePageCommand { get; private set; }
    public Command ResetFilterCommand { get; private set; }

    ////////////////////////////////////////////////////////
    #endregion PROPERTIES DEFINITION - END - EMAIL MAIN FORM
    ////////////////////////////////////////////////////////

    public GarbagesOnMapFilterViewModel(ContentPage iContentPage,
                         IMainFormsPageHelper iMainFormsPageHelper,
                         ObservableCollection<POIsItemListModel> iFilterTypes)
                            : base(iContentPage,
                                   iMainFormsPageHelper)
    {
      // The caller's collection is kept by reference, so IsSelected changes made here are seen
      // wherever that collection is used.
      FilterTypes = iFilterTypes;
      PageTitle = Strings.PoiOnMapFiltersPageTitle;
      ClosePageCommand = new Command(ClosePageCommandHandleAction);
      ResetFilterCommand = new Command(ResetFilterCommandHandleAction);
    }

    public override void OnAppearing()
    {
      // Nothing is loaded here; the flag only records that the page has been shown.
      if (m_PageAlreadyAppeared)
        return;
      m_PageAlreadyAppeared = true;
    }

    private async void ClosePageCommandHandleAction(object obj)
    {
      await m_ContentPage.Navigation.PopModalAsync();
    }

    public async void OnItemSelectHandleAction(POIsItemListModel iItemSelected)
    {
      // A null selection is ignored, with no message sent and the page left open.
      if (iItemSelected == null)
        return;
      SelectedType = iItemSelected;
      // Clearing every flag before setting the chosen one keeps exactly one item selected.
      foreach (POIsItemListModel item in FilterTypes)
      {
        item.IsSelected = false;
      }
      iItemSelected.IsSelected = true;
      // The chosen model is both the message sender and the payload, and it is sent before the
      // modal is popped.
      MessagingCenter.Send(SelectedType,
                           CoreForms.ParamsInfo.PK_MESSAGE_RELOAD_POI_ON_MAP);
      await m_ContentPage.Navigation.PopModalAsync();
    }

    private async void ResetFilterCommandHandleAction(object obj)
    {
      // A new default model is published as the reset choice through the same message key as a
      // real selection.
      SelectedType = new POIsItemListModel();
      MessagingCenter.Send(SelectedType,
                           CoreForms.ParamsInfo.PK_MESSAGE_RELOAD_POI_ON_MAP);
      await m_ContentPage.Navigation.PopModalAsync();
    }
  }
}

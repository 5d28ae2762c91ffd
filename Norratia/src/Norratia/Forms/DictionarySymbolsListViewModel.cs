/*
 * Backs the dictionary-symbols list page: on its first appearance it logs a view and requests the
 * symbol list, then fills the list view with the returned data. Tapping a symbol opens either the
 * detail page of its one garbage type or a list page of its several types.
 */
using System;
using System.Threading.Tasks;


using Newtonsoft.Json;
using Microcharts;

using Xamarin.Forms;
using Xamarin.Forms.Maps;

using System.Net; // HttpWebRequest
using System.Net.Http; // Headers
using System.Net.Http.Headers;

namespace Norratia.Forms
{
  public class DictionarySymbolsListViewModel : SLListModelView<GarbageSymbolModel,
                                                                  GarbageSymbolsListResponseResult>
  {
    public DictionarySymbolsListViewModel(ContentPage iContentPage,
                                          IMainFormsPageHelper iMainFormsPageHelper,
                                          ListView iListView)
                      : base(iContentPage,
                            iMainFormsPageHelper,
                            iListView)
    {
      PageTitle = Strings.DictonarySymbolsPageTitle;
      // Paging is turned off for this list.
      m_PagingSupport = false;
      AddToolbarCloseButton();
    }

    public override void OnAppearing()
    {
      base.OnAppearing();
      // Base handling runs on every appearance, but this guard lets the analytics view and the
      // request happen only the first time, so coming back from a pushed page does not reload the
      // list.
      if (m_PageAlreadyAppeared)
        return;
      GoogleAnalyticsForms.SendView(GoogleAnalyticsForms.DICTIONARY_SYMBOLS);
      m_PageAlreadyAppeared = true;
      PerformGetAndFillInformation<GarbageSymbolsListResponseResult>(CoreForms.CommandType.COMMANDREQUEST.CR_GET_DICTIONARY_SYMBOLS, null, true);
    }

    protected override void PerformRequestResult<T>(T iResponseResult)
    {
      base.PerformRequestResult(iResponseResult);
      // The generic result is cast back to the symbols response type so that its data can go to
      // UpdateListView.
      var data = (iResponseResult as GarbageSymbolsListResponseResult).data;
      UpdateListView(data);
    }

    protected override void PerformErrorRequestResult<T>(T iResponseResult)
    {
      // Erro genérico
      base.PerformErrorRequestResult(iResponseResult);
    }

    protected async override Task PerformOnItemSelected<T>(T iItemSelected)
    {
      await base.PerformOnItemSelected(iItemSelected);

      var _item = iItemSelected as GarbageSymbolModel;

        // One garbage type opens its detail page directly, more than one opens a list of them, and
        // an empty list leaves the user on this page.
        if (_item.GarbageTypeList.Count == 1)
        {
          await m_ContentPage.Navigation.PushAsync(new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, _item.GarbageTypeList[0], false));
        }
        else if (_item.GarbageTypeList.Count > 1)
        {
          await m_ContentPage.Navigation.PushAsync(new GarbageTypesListContentPage(m_MainFormsPageHelper,
                                                                                   _item.GarbageTypeList.ToArray(),
                                                                                   false));
        }
    }
  }
}

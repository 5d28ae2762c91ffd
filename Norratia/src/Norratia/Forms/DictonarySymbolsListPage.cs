/*
 * Hosts the dictionary-symbols list: the page builds its view model around its XAML list view,
 * binds to it, and passes each appearance on to it.
 */
using Xamarin.Forms;


using SkiaSharp;

using System.Reflection; // GetProperty, ...

using Xamarin.Forms.Maps;

using ZXing.Mobile;

namespace Norratia.Forms
{
	public partial class DictonarySymbolsListPage : ContentPage
	{
    ////////////////////////////////////////////////////////
    #region PAGE 
    ////////////////////////////////////////////////////////

    private DictionarySymbolsListViewModel m_VieModel;

    public DictonarySymbolsListPage (IMainFormsPageHelper iMainFormsPageHelper)
		{
			// Must run first, because SLListView is only set once the XAML is loaded, and the view
			// model needs it.
			InitializeComponent ();
      m_VieModel = new DictionarySymbolsListViewModel(this,
                                                      iMainFormsPageHelper,
                                                      SLListView as ListView);
      BindingContext = m_VieModel;
		}

    protected override void OnAppearing()
    {
      base.OnAppearing();
      m_VieModel.OnAppearing();
    }

    #endregion PAGE
    ////////////////////////////////////////////////////////
  }
}

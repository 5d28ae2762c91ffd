/*
 * Backs a popup that lists map points: the constructor takes the item list, sizes the list and
 * takes the first item's description and coordinates as the navigation target.
 * StartNavigationCommand passes that target to the external maps plugin, and OnItemSelected pushes
 * a garbage type detail page onto the owning page's navigation stack. All state is set once in the
 * constructor, since every property has a private setter.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;

namespace Norratia.Forms
{
    public class GarbagesOnMapPopupViewModel : INotifyPropertyChanged
    {
        #region Members

        ContentPage m_ContentPage;
        IMainFormsPageHelper m_MainFormsPageHelper;
        double m_Latitude = 0.0f;
        double m_Longitude = 0.0f;

        #endregion

        #region Properties

        const int m_RowHeight = 50;
        const int m_MaxListCount = 3;
        public int RowHeight { get { return m_RowHeight; } }

        public event PropertyChangedEventHandler PropertyChanged;

        public Command StartNavigationCommand { get; private set;}
       
        public List<POIsItemListModel> ItemsSource { get; private set; }
        public string Address { get; private set; }
        public int ListHeight { get; private set; }
        #endregion

        #region Constructor

        public GarbagesOnMapPopupViewModel(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, List<POIsItemListModel> iItemsSource)
        {
            m_ContentPage = iContentPage;
            m_MainFormsPageHelper = iMainFormsPageHelper;
            ItemsSource = iItemsSource;
            // The list height stops at three rows: 5 items give 50*3 = 150, 2 items give 50*2 =
            // 100, and an empty list gives 0.
            if (ItemsSource.Count > m_MaxListCount)
            {
                ListHeight = m_RowHeight * m_MaxListCount;
            }
            else
            {
                ListHeight = m_RowHeight * ItemsSource.Count;
            }
            // With an empty list, Address stays null and the coordinates stay 0.
            if (ItemsSource.Count > 0)
            {
                Address = ItemsSource[0].Description;
                m_Latitude = ItemsSource[0].Latitude;
                m_Longitude = ItemsSource[0].Longitude;
            }

            StartNavigationCommand = new Command(HandleStartNavigationCommand);
        }

        #endregion

        #region Methods

        public async void OnItemSelected(POIsItemListModel iItemSelected)
        {
            if (iItemSelected.GarbageTypeId != null)
            {
                int iGarbageId = 0;
                // A non-numeric id leaves iGarbageId at 0, and the detail page is still pushed
                // with that value.
                int.TryParse(iItemSelected.GarbageTypeId, out iGarbageId);
                await m_ContentPage.Navigation.PushAsync(new GarbageTypeDetailsContentPage(m_MainFormsPageHelper, iGarbageId, false));
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        async void HandleStartNavigationCommand(object obj)
        {
            await CrossExternalMaps.Current.NavigateTo(Address, m_Latitude, m_Longitude, NavigationType.Default);
        }

        #endregion
    }
}

/*
 * Generic base for list pages: T is the row item type and D the response type requested for each
 * page. The constructor hooks selection, item-appearing and pull-to-refresh events on the given
 * ListView. Paging keeps a page counter in m_ArgsToSend under PK_PAGECOUNT; when the last row
 * appears the counter goes up and the next page is requested, and a refresh resets it to 0 and
 * clears the rows. Subclasses feed each page's items to UpdateListView, which appends them, marks
 * the list empty, or stops paging.
 */
using CoreForms;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norratia.Forms
{
    ///
    /// this class stands for listview model view and for items containing pages's ModelView
    ///
    public class SLListModelView<T, D> : SLModelView
    {
        
        protected ListView m_ListView;
        /// <summary>
        /// Set when a later page returns no items; blocks further page requests until a refresh.
        /// </summary>
        protected bool m_IsPagingOver;
        protected bool m_EmptyList;

        // MARK: Property

        ///
        /// text to write in EmptyText for this ContentPage
        ///
        public string EmptyListText
        {
            get;
            private set;
        }

        ///
        /// true when the list has items to show
        ///
        public bool ListVisible
        {
            get;
            private set;
        }

        ///
        /// call add list view check to show, provide that property
        ///
        public bool EmptyList
        {
            // The setter keeps ListVisible as the inverse and notifies both, so exactly one of
            // list and empty text shows.
            get
            {
                return this.m_EmptyList;
            }
            set
            {
                this.m_EmptyList = value;
                this.ListVisible = !value;
                this.OnPropertyChanged("EmptyList");
                this.OnPropertyChanged("ListVisible");
            }
        }

        ///
        /// ItemsList to show in ListView
        /// 
        public ObservableCollection<T> ItemsList
        {
            get;
            set;
        }

        /// <summary>
        /// Subclasses set this false for lists without paging; item-appearing then never requests
        /// pages and refresh leaves the page counter alone.
        /// </summary>
        protected bool m_PagingSupport = true;

        public SLListModelView(ContentPage iContentPage, IMainFormsPageHelper iMainFormsPageHelper, ListView iListView) : base (iContentPage, iMainFormsPageHelper)
        {
            this.EmptyList = false;

            // localization
            this.EmptyListText = Strings.EmptyList;

            // listview events
            this.m_ListView = iListView;
            this.m_ListView.ItemSelected += OnItemSelected;
            this.m_ListView.ItemAppearing += OnItemAppearing;

            // pull down to refresh
            this.m_ListView.IsPullToRefreshEnabled = true;
            this.m_ListView.Refreshing += OnRefreshing;

            // items to show
            this.ItemsList = new ObservableCollection<T>();
        }

        /// <summary>
        /// The list counts as empty only on the first page; for example page 0 with 0 items gives
        /// true, while page 2 with 0 items gives false because earlier pages already filled the
        /// list.
        /// </summary>
        protected bool CheckEmptyList(int iElementsCount)
        {
            // check for request result
            int pageCount = 0;
            if (this.m_ArgsToSend != null && m_ArgsToSend.HasParam(ParamsInfo.PK_PAGECOUNT))
            {
                pageCount = (int)this.m_ArgsToSend.GetParam(ParamsInfo.PK_PAGECOUNT);
            }

            // empty list check
            if (pageCount == 0 && iElementsCount == 0)
            {
                this.EmptyList = true;
            }
            else
            {
                this.EmptyList = false;
            }

            return this.EmptyList;
        }

        // update the listview 
        protected virtual void UpdateListView(ObservableCollection<T> iElements)
        {
            // An empty first page adds nothing and leaves m_IsPagingOver unchanged.
            if (this.CheckEmptyList(iElements.Count))
            {
                return;
            }

            // no more data to get
            if (iElements.Count == 0)
            {
                this.m_IsPagingOver = true;
                return;
            }

            // add all the items to the items list
            foreach (T state in iElements)
            {
                object value = state;
                this.ItemsList.Add((T)value);
            }
        }

        /// <summary>
        /// Hook for subclasses; the base does nothing with the selected item.
        /// </summary>
        protected virtual async Task PerformOnItemSelected<T>(T iItemSelected)
        {
            
        }

        /// <summary>
        /// Empty override, so a list page sends no request on appearing unless a subclass adds one.
        /// </summary>
        public override void OnAppearing()
        {

        }

        protected void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises this event again with null, which this check
            // ignores.
            if (e.SelectedItem == null)
            {
                return;
            }

            this.PerformOnItemSelected((T)e.SelectedItem);

            ((ListView)sender).SelectedItem = null;
        }

        protected void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (!this.m_PagingSupport)
            {
                return;
            }
            
            // Triggers only when the appearing item is the last row; for example with 20 rows,
            // index 19 + 1 == 20 requests the next page.
            if(!this.m_IsPagingOver && this.ItemsList.IndexOf((T)e.Item) + 1 == this.ItemsList.Count)
            {
                // paging request
                int pageCount = (int)this.m_ArgsToSend.GetParam(ParamsInfo.PK_PAGECOUNT);
                pageCount++;

                // The parameter is replaced rather than edited, for example page 0 becomes 1.
                this.m_ArgsToSend.RemoveParam(ParamsInfo.PK_PAGECOUNT);
                this.m_ArgsToSend.AddParam(ParamsInfo.PK_PAGECOUNT, pageCount);

                // Reuses the request key of the first load so each page uses the same command.
                this.PerformGetAndFillInformation<D>(this.m_KeyRequest, this.m_ArgsToSend, true);
            }
        }

        /// <summary>
        /// Turns off pull-to-refresh and unsubscribes, so OnRefreshing no longer runs.
        /// </summary>
        protected void DisableRefreshing()
        {
            this.m_ListView.IsPullToRefreshEnabled = false;
            this.m_ListView.Refreshing -= OnRefreshing;
        }

        protected void OnRefreshing(object sender, EventArgs e)
        {
            // m_ShowToast is cleared before the reload starts.
            this.m_ShowToast = false;

            // reset to normal paging look
            if (this.m_PagingSupport)
            {
                // Going back to page 0 makes CheckEmptyList treat the reload as a first page
                // again.
                this.m_ArgsToSend.RemoveParam(ParamsInfo.PK_PAGECOUNT);
                this.m_ArgsToSend.AddParam(ParamsInfo.PK_PAGECOUNT, 0);
            }

            this.m_IsPagingOver = false;
            // Rows are cleared before the request so the new first page is not appended after old
            // rows.
            this.ItemsList.Clear();

            this.PerformGetAndFillInformation<D>(this.m_KeyRequest, this.m_ArgsToSend, true);

            // Ends the refresh spinner right after the request is started.
            this.m_ListView.EndRefresh();
        }
    }
}

/*
 * Hosts three dashboard tabs (trash, garbage and CO2) with a close toolbar button, and tells the
 * selected tab's view model when that tab becomes visible. The first showing is signalled from
 * OnAppearing and later tab switches from the CurrentPageChanged handler, while ChangePage lets
 * callers select a tab by dashboard type.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norratia.Forms
{
    public partial class MRTabbedPage : TabbedPage
    {
        private IMainFormsPageHelper m_helper;
        /// <summary>
        /// Set on the first OnAppearing so that coming back to this page does not notify the
        /// current tab a second time.
        /// </summary>
        private bool m_PageAlreadyAppeared;

        public MRTabbedPage(IMainFormsPageHelper iFormsHelper)
        {
            InitializeComponent();
            Title = Strings.MRPageTitle;
            m_helper = iFormsHelper;
            var closeToolBarButton = new ToolbarItem(Strings.Close, "", CloseFormsPageActionHandle);
            ToolbarItems.Add(closeToolBarButton);

            TabTrash.Init(iFormsHelper, this, MRDashboardType.TRASH);
            TabGarbage.Init(iFormsHelper, this, MRDashboardType.GARBAGE);
            TabCo2.Init(iFormsHelper, this, MRDashboardType.CO2);
            CurrentPageChanged += TabbedPageChanged;
        }

        /// <summary>
        /// Every child tab must be an MRDashboardPage, or the cast throws.
        /// </summary>
        private void TabbedPageChanged(object sender, EventArgs e)
        {
            ((MRDashboardPage)CurrentPage).ViewModel.OnTabPageAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if(m_PageAlreadyAppeared)
                return;

            m_PageAlreadyAppeared = true;
            ((MRDashboardPage)CurrentPage).ViewModel.OnTabPageAppearing();
        }

        private void CloseFormsPageActionHandle()
        {
            m_helper.ClosePage(null);
        }

        public void ChangePage(MRDashboardType iType)
        {
            switch(iType)
            {
                case MRDashboardType.TRASH:
                    // Any value other than GARBAGE or CO2 selects the trash tab.
                    default:
                    CurrentPage = TabTrash;
                    break;
                case MRDashboardType.GARBAGE:
                    CurrentPage = TabGarbage;
                    break;
                case MRDashboardType.CO2:
                    CurrentPage = TabCo2;
                    break;
            }
        }
    }
}

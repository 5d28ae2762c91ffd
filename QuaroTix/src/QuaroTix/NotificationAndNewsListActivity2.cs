/*
 * Hosts two tabs, reminders and news, each backed by its own FragmentReminderList that differs
 * only in the request type it is given. Selecting a tab swaps the matching fragment into the
 * container and records its position in m_TabSelected. Search submissions and the return from the
 * connection-lost screen use that position to pick the fragment to act on. The search view comes
 * from the base class because m_ActiveSearchView is set before the options menu is built.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;

using Core;


using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;
using ActionBar = AndroidX.AppCompat.App.ActionBar;

namespace QuaroTix
{
    [Activity (Label = "@string/app_name", 
               Theme = "@style/Theme.QuanefenTheme", 
               Icon = "@drawable/trasparent", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class NotificationAndNewsListActivity2 : SLAppCompatActivity, ActionBar.ITabListener
    {
        /// <summary>
        /// Created lazily on the first selection of its tab and reused afterwards, so the same
        /// instance is shown again on every later switch back.
        /// </summary>
        AndroidX.Fragment.App.Fragment m_fragReminder;
        AndroidX.Fragment.App.Fragment m_fragNews;

        /// <summary>
        /// Position of the visible tab: 0 means reminders, any other value means news.
        /// </summary>
        int m_TabSelected;

        protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetContentView (Resource.Layout.LayoutNotificationsAndNews);

            // Must be set before the options menu is created, so the base class inflates the
            // search menu and wires its events.
            m_ActiveSearchView = true;

            this.SetHeader(this.Resources.GetString(Resource.String.menu_item_reminders), true, true, (ActionBarNavigationMode)ActionBarNavigationMode.Tabs);
   
			// Create tab
            var tab = SupportActionBar.NewTab().SetText(Resource.String.menu_item_reminders).SetTabListener(this);
            // Adding the first tab to an empty action bar selects it, which calls OnTabSelected
            // with position 0 and shows the reminders fragment.
            SupportActionBar.AddTab(tab);

            var tab2 = SupportActionBar.NewTab().SetText(Resource.String.menu_item_news).SetTabListener(this);
            SupportActionBar.AddTab(tab2);

            // Called after SetContentView, since the helper looks up a view in this layout.
            this.InitEcoHelper();

            string lNewsReminderTabOpenSelected = this.Intent.GetStringExtra(Core_2.ParamsInfo.PK_NEWSREMINDER_OPENTAB);

            // Only an exact match with the news constant opens the news tab; a null, empty or
            // other value keeps reminders.
            if (!string.IsNullOrEmpty(lNewsReminderTabOpenSelected) && (lNewsReminderTabOpenSelected == Core_2.ParamsInfo.PK_NEWSREMINDER_OPENTAB_NEWS))
            {
                SupportActionBar.SelectTab(tab2);
            }
		}

	    
		/// <summary>
		/// The base is not called, so after a connection loss the visible fragment reloads its own
		/// content instead of the base class repeating the last request.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			if (requestCode == Core_2.ParamsInfo.PK_CONNECTION_LOST)
			{
                if (m_TabSelected == 0)
                {
                    (m_fragReminder as FragmentReminderList).ReloadContent();
                }
                else
                {
                    (m_fragNews as FragmentReminderList).ReloadContent();
                }
			}
		}

        protected override void OnSearchDone(string iTextSearch)
        {
            // Only a submitted query reaches the fragment; OnSearchTextEntry is not overridden, so
            // typing alone does not filter the list.
            this.UpdateFragmentWithSearch(iTextSearch);
        }

        protected override void PerformRequestResult(Core_2.ResponseResult iResponseResult)
        {
            
        }

        protected override void PerformErrorRequestResult(Core_2.ResponseResult iResponseResult)
        {
        }

        void UpdateFragmentWithSearch(string iSearchText)
        {
            if (m_TabSelected == 0)
            {
                (m_fragReminder as FragmentReminderList).UpdateInformationWithASearch(iSearchText, false);
            }
            else
            {
                (m_fragNews as FragmentReminderList).UpdateInformationWithASearch(iSearchText, false);
            }
        }

        #region ITabListener implementation

        public void OnTabReselected(ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
        }

        public void OnTabSelected(ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
            // Stored before the fragment is swapped, so later searches and reloads target the
            // newly shown tab.
            m_TabSelected = tab.Position;

            if (tab.Position == 0)
            {
                if (m_fragReminder == null)
                {
                    m_fragReminder = new FragmentReminderList();
                }

                (m_fragReminder as FragmentReminderList).SetRequestType(Core_2.ParamsInfo.PK_NOTIFICATION_TYPE_REMINDER);
                // The request type is set again on every selection, before Replace puts the
                // fragment into the container.
                ft.Replace(Resource.Id.container, m_fragReminder);
            }
            else
            {
                if (m_fragNews == null)
                {
                    m_fragNews = new FragmentReminderList();
                }

                (m_fragNews as FragmentReminderList).SetRequestType(Core_2.ParamsInfo.PK_NOTIFICATION_TYPE_NEWS);
                ft.Replace(Resource.Id.container, m_fragNews);
            }
        }

        public void OnTabUnselected(ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
        }

        #endregion
    }
}

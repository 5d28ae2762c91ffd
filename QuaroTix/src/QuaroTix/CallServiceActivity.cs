/*
 * Shows up to three call-service tabs (bulky, extraordinary, pruning) in the support action bar
 * and swaps the matching fragment into a single container as the user changes tabs. Each tab
 * appears only if its boolean extra is set in the starting intent. OnCreate fills a list of
 * CallServiceTabType entries in the same order as the tabs, so a tab's position is also its list
 * index. OnTabSelected creates a fragment for the entry when it needs one, and OnTabUnselected
 * detaches that fragment and clears the entry, so each selection starts with a new fragment.
 * Activity results are passed on to the fragment of the selected tab.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Content.Res;

using Com.OneSignal;
using Com.OneSignal.Abstractions;
using AndroidHUD;
using Android.Provider;
using Android.Views.InputMethods;
using Android.Runtime;
using RestSharp;
using Android;
using Android.Webkit;
using Plugin.CurrentActivity;
using Core;
using ZXing.Net.Mobile.Android;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;

namespace QuaroTix
{
    [Android.App.Activity (	Label = "@string/app_name",
							ScreenOrientation = ScreenOrientation.Portrait,
							Theme = "@style/Theme.QuanefenTheme",
							Icon = "@drawable/trasparent")]
	public class CallServiceActivity : AppCompatActivity, AndroidX.AppCompat.App.ActionBar.ITabListener
	{
        private string m_sTagFragBulky = "tag_frag_bulky";
        private string m_sTagFragPruning = "tag_frag_pruning";
        private string m_sTagFragExtra = "tag_frag_extra";


        private AndroidX.AppCompat.App.ActionBar.Tab m_tabBulky;
        private AndroidX.AppCompat.App.ActionBar.Tab m_tabPruning;
        private AndroidX.AppCompat.App.ActionBar.Tab m_tabExtraordinary;

        /// <summary>
        /// Position of the selected tab, set in OnTabSelected; OnActivityResult uses it as an index
        /// into m_ListCallServiceTabs.
        /// </summary>
        private int m_iTabSelected;

        private bool m_bIsRestore;

        private EcoAdviceHelper m_EcoAdviceHelper;


        /// <summary>
        /// One entry per shown tab, in tab order. Each entry holds the tab, its tag name and the
        /// fragment now attached for it, which is null while the tab is not selected.
        /// </summary>
        List<CallServiceTabType> m_ListCallServiceTabs;

        /// <summary>
        /// The last instance created of each kind; the tab callbacks work through the list entries,
        /// not these fields.
        /// </summary>
        private BulkyFragment m_BulkyFragment;
        private PruningFragment m_PruningFragment;
        private ExtraordinaryFragment m_ExtraordinaryFragment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_call_service);
            // On recreation the saved bundle goes to AppActivityRestoreManager before any tabs are
            // built.
            if (savedInstanceState != null)
            {
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            /////////////////////////
            SupportActionBar.NavigationMode = AndroidX.AppCompat.App.ActionBar.NavigationModeTabs;
            m_ListCallServiceTabs = new List<CallServiceTabType>();
            // Each flag defaults to false, so an intent with none of these extras gives an action
            // bar with no tabs. Example: with extraordinary and pruning set, Extraordinary is at
            // position 0 and Pruning at position 1.
            bool bTabBulky = Intent.GetBooleanExtra(Core_2.ParamsInfo.PK_ARGS_TAB_BULKY, false);
            bool bTabExtrordinary = Intent.GetBooleanExtra(Core_2.ParamsInfo.PK_ARGS_TAB_EXTRORDINARY, false);
            bool bTabPruning = Intent.GetBooleanExtra(Core_2.ParamsInfo.PK_ARGS_TAB_PRUNING, false);
            if (bTabBulky)
            {
                CallServiceTabType iTabBulkyType = new CallServiceTabType();
                iTabBulkyType.CallServiceTab = SupportActionBar.NewTab();
                iTabBulkyType.CallServiceTab.SetTabListener(this);
                iTabBulkyType.CallServiceTab.SetText(Resource.String.str_garbage_Bulky);
                iTabBulkyType.CallServiceTab.SetTag(Core_2.ParamsInfo.PK_ARGS_TAB_BULKY);
                iTabBulkyType.CallServiceName = Core_2.ParamsInfo.PK_ARGS_TAB_BULKY;
                // The entry is added to the list before AddTab because the action bar selects the
                // first tab added and calls OnTabSelected, which looks the entry up by its tag.
                m_ListCallServiceTabs.Add(iTabBulkyType);
                SupportActionBar.AddTab(iTabBulkyType.CallServiceTab);
            }
            if (bTabExtrordinary)
            {
                CallServiceTabType iTabExtraordinaryType = new CallServiceTabType();
                iTabExtraordinaryType.CallServiceTab = SupportActionBar.NewTab();
                iTabExtraordinaryType.CallServiceTab.SetTabListener(this);
                iTabExtraordinaryType.CallServiceTab.SetText(Resource.String.service_extraordinary_title);
                iTabExtraordinaryType.CallServiceTab.SetTag(Core_2.ParamsInfo.PK_ARGS_TAB_EXTRORDINARY);
                iTabExtraordinaryType.CallServiceName = Core_2.ParamsInfo.PK_ARGS_TAB_EXTRORDINARY;
                m_ListCallServiceTabs.Add(iTabExtraordinaryType);
                SupportActionBar.AddTab(iTabExtraordinaryType.CallServiceTab);
            }
            if (bTabPruning)
            {

                CallServiceTabType iTabPruningType = new CallServiceTabType();
                iTabPruningType.CallServiceTab = SupportActionBar.NewTab();
                iTabPruningType.CallServiceTab.SetTabListener(this);
                iTabPruningType.CallServiceTab.SetText(Resource.String.str_garbage_pruning);
                iTabPruningType.CallServiceTab.SetTag(Core_2.ParamsInfo.PK_ARGS_TAB_PRUNING);
                iTabPruningType.CallServiceName = Core_2.ParamsInfo.PK_ARGS_TAB_PRUNING;
                m_ListCallServiceTabs.Add(iTabPruningType);
                SupportActionBar.AddTab(iTabPruningType.CallServiceTab);
            }
            SupportActionBar.Title = this.Resources.GetString(Resource.String.nav_call_services);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }




        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // The Up button closes the activity instead of navigating to a parent screen.
                this.Finish();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }



        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
             base.OnActivityResult(requestCode, resultCode, data);

            // Passes the result to the selected tab's fragment, with the result code cast to int.
            m_ListCallServiceTabs[m_iTabSelected].CallServiceFragment.OnActivityResult(requestCode, (int)resultCode, data);
        }

        protected override void OnDestroy()
        {            
            // The HUD is dismissed before the base teardown so no progress overlay outlives the
            // activity.
            AndHUD.Shared.Dismiss(this);
            base.OnDestroy();
        }

        /// <summary>
        /// Linear search by tab tag that returns the index of the first match, or the list count
        /// when no tag matches. Example: with entries [bulky, pruning], the tag pruning gives 1 and
        /// an unknown tag gives 2.
        /// </summary>
        int GetTabIndexFromArray(string iTagName)
        {
            int iTempInt = 0;
            foreach(CallServiceTabType CSTab in m_ListCallServiceTabs)
            {
                if((string)CSTab.CallServiceTab.Tag == iTagName)
                {
                    return iTempInt;
                }
                else
                {
                    iTempInt++;
                }
            }
            return iTempInt;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public void OnTabReselected(AndroidX.AppCompat.App.ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
        }
        
        public void OnTabSelected(AndroidX.AppCompat.App.ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
            // tab.Position and the looked-up index agree because the list and the tabs were filled
            // in the same order.
            m_iTabSelected = tab.Position;
            int iTagIndex = GetTabIndexFromArray((string)tab.Tag);
            // A null fragment means the tab is new or was last unselected, so a fragment of the
            // kind named by the entry is created and added to the container.
            if (m_ListCallServiceTabs[iTagIndex].CallServiceFragment == null)
            {
                if (m_ListCallServiceTabs[iTagIndex].CallServiceName == Core_2.ParamsInfo.PK_ARGS_TAB_BULKY)
                {
                    m_BulkyFragment = new QuaroTix.BulkyFragment();
                    m_ListCallServiceTabs[iTagIndex].CallServiceFragment = m_BulkyFragment;
                }
                else if (m_ListCallServiceTabs[iTagIndex].CallServiceName == Core_2.ParamsInfo.PK_ARGS_TAB_PRUNING)
                {
                    m_PruningFragment = new QuaroTix.PruningFragment();
                    m_ListCallServiceTabs[iTagIndex].CallServiceFragment = m_PruningFragment;
                }
                else if (m_ListCallServiceTabs[iTagIndex].CallServiceName == Core_2.ParamsInfo.PK_ARGS_TAB_EXTRORDINARY)
                {
                    m_ExtraordinaryFragment = new QuaroTix.ExtraordinaryFragment();
                    m_ListCallServiceTabs[iTagIndex].CallServiceFragment = m_ExtraordinaryFragment;
                }
                AndroidX.Fragment.App.FragmentTransaction fragAdd = SupportFragmentManager.BeginTransaction();
                fragAdd.Add(Resource.Id.fragment_container, m_ListCallServiceTabs[iTagIndex].CallServiceFragment, m_sTagFragPruning);
                fragAdd.Commit();
            }
            else
            {
                // When the entry still holds a fragment, that fragment takes the place of whatever
                // is in the container.
                AndroidX.Fragment.App.FragmentTransaction fragReplace = SupportFragmentManager.BeginTransaction();
                fragReplace.Replace(Resource.Id.fragment_container, m_ListCallServiceTabs[iTagIndex].CallServiceFragment, m_sTagFragPruning);
                fragReplace.Commit();
            }
        }

        public void OnTabUnselected(AndroidX.AppCompat.App.ActionBar.Tab tab, AndroidX.Fragment.App.FragmentTransaction ft)
        {
            int iPosition = tab.Position;
            int iTagIndex = GetTabIndexFromArray((string)tab.Tag);
            
            // Uses the transaction the action bar passes in, which the action bar commits after
            // the callback. Clearing the entry makes the next OnTabSelected build a new fragment.
            ft.Detach(m_ListCallServiceTabs[iTagIndex].CallServiceFragment);
            m_ListCallServiceTabs[iTagIndex].CallServiceFragment = null;
        }

        protected void GetAndFillInformations()
        {            
        }
    }
}

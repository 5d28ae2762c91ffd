/*
 * Hosts one fragment chosen by an int extra in the launching Intent, sets the action bar title for
 * it, and adds it to fragment_container under the tag "frag". On recreation it restores app state
 * first, removes any fragment the framework restored under that tag, and builds a new one from the
 * same Intent, so the fragment is rebuilt rather than reused. The search and request-result
 * callbacks from the base class do nothing here.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Net;
using QuaroTix;
using Core_2;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name",
        Icon="@drawable/trasparent",
        Theme = "@style/Theme.QuanefenTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class FragmentShowerWrapperActivity : SLAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                // App-level state is restored before the layout and the fragment are set up.
                AppActivityRestoreManager.InitApp(this, savedInstanceState);
            }

            SetContentView(Resource.Layout.FragmentShower);
            SetHeader("", true, true, Android.App.ActionBarNavigationMode.Standard);

            // A missing extra gives 0, which is passed to ShowFragment unchanged; if 0 matches
            // none of the types checked there, no title is set and no fragment is added.
            Int32 iFragmentType = Intent.GetIntExtra(ParamsInfo.PK_ACTIVITY_TO_OPEN, 0);

            // This also runs on recreation, so a fragment restored by the framework is removed
            // first and a new one is added in its place.
            Android.App.Fragment restoredFrag = FragmentManager.FindFragmentByTag("frag");
            if (restoredFrag != null)
                FragmentManager.BeginTransaction().Remove(restoredFrag).Commit();
            ShowFragment(iFragmentType);
        }

        /// <summary>
        /// These base-class callbacks are no-ops in this activity.
        /// </summary>
        protected override void OnSearchDone(string iTextSearch) { }

        protected override void PerformRequestResult(ResponseResult iResponseResult) { }

        protected override void PerformErrorRequestResult(ResponseResult iResponseResult) { }

        protected override void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult (requestCode, resultCode, data);
        }

        public override void OnRequestPermissionsResult (int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult (requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Each branch that shows content sets the title and adds one fragment tagged "frag", the
        /// tag OnCreate looks up on recreation. The warnings and garbage-type branches do nothing,
        /// and the garbage-center branch sets only the title.
        /// </summary>
        private void ShowFragment(Int32 iFragmentType)
        {
            if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_WARNINGS)
            {

            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_COMPOST)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.btn_recycle);

                // The Intent must carry the args bundle for this type; only the two flags inside
                // it fall back to false when missing.
                Bundle args = Intent.GetBundleExtra(ParamsInfo.PK_ARGS_BUNDLE);
                bool hasCompost = args.GetBoolean(ParamsInfo.PK_ARGS_HAS_COMPOST, false);
                bool hasQuestionary = args.GetBoolean(ParamsInfo.PK_ARGS_HAS_QUESTIONARY, false);

                CompostFragment cgt = new CompostFragment();
                // Init is called with both flags before the fragment is added, so they are set
                // before the transaction commits.
                cgt.Init(hasCompost, hasQuestionary);

                Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Add(Resource.Id.fragment_container, cgt, "frag");
                ft.Commit();
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_USE_MODE)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.hlps_use_mode);
                UseModeFragment cgt = new UseModeFragment();

                Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Add(Resource.Id.fragment_container, cgt, "frag");
                ft.Commit();
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_CALENDAR)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.calendar_maintenance);
                CalendarFragment cgt = new CalendarFragment();

                Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Add(Resource.Id.fragment_container, cgt, "frag");
                ft.Commit();
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_CONDITIONS)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.hlps_contract_conditions);
                TermsAndConditionsFragment cgt = new TermsAndConditionsFragment(false);

                Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Add(Resource.Id.fragment_container, cgt, "frag");
                ft.Commit();
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_GAMES)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.hlps_games);
                GamesFragment cgt = new GamesFragment();

                Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Add(Resource.Id.fragment_container, cgt, "frag");
                ft.Commit();
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_GARBAGE_CENTER)
            {
                SupportActionBar.Title = Resources.GetString(Resource.String.generic_contactSource);
            }
            else if (iFragmentType == ParamsInfo.PK_BUTTONTYPE_GARBAGE_TYPE)
            {
               
            }
        }
    }
}

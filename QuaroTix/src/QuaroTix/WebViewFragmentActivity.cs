/*
 * Hosts a fragment in a portrait screen with an up button, and shows only the terms and conditions
 * fragment. The type extra selects just the title, and every type falls through to the same
 * default case.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

using Core;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme" , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/trasparent" )]
    public class WebViewFragmentActivity : AppCompatActivity
    {
        public static string TYPE_INTENT_KEY = "WebViewType";
        WebViewType m_Type;

        public enum WebViewType
        {
            TERMS_AND_CONDITIONS
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.webViewFragmentActivityLayout);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // A missing extra defaults to terms and conditions.
            m_Type = (WebViewType)Intent.GetIntExtra(TYPE_INTENT_KEY, (int)WebViewType.TERMS_AND_CONDITIONS);

            switch (m_Type)
            {
                default:
                    SetTitle(Resource.String.webviewfragment_title);
                    break;
            }

            // The stored type is reset to the enum's only value, whatever the extra held.
            m_Type = WebViewType.TERMS_AND_CONDITIONS;

            // A restored activity already holds its fragment.
            if (bundle != null)
                return;

            TermsAndConditionsFragment termsFragment = new TermsAndConditionsFragment(false);

            FragmentTransaction trans = FragmentManager.BeginTransaction();

            trans.Add(Resource.Id.webViewFrameLayout, termsFragment);

            trans.Commit();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The action bar's up arrow behaves like the back button.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

    }
}

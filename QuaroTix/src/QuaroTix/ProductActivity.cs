/*
 * Shows a full-screen status view that either tells the user to update the app or handles an
 * incoming view link with an id query parameter. The must-update extra on the launching intent
 * decides the texts and icon set in OnCreate. It also decides the close button: with the extra,
 * the button opens the store page through an ActionView intent; without it, the button finishes
 * the activity.
 */
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using System;

using static Core_2.ResponseResult;
using Core_2;
using AndroidHUD;
using RestSharp.Validation;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Rivets;
using Android.Graphics;

namespace QuaroTix
{
    /// <summary>
    /// NoHistory drops this activity from the back stack once the user leaves it, and the filter
    /// lets browsable ActionView links reach it.
    /// </summary>
    [Activity(Label = "Product Details", NoHistory = true)]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = "goriciclario", DataHost = "payment", Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    public class ProductActivity : AppCompatActivity
    {

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            // Only a re-creation from saved state has a bundle, so a fresh launch skips the
            // restore.
            if (bundle != null)
            {
                AppActivityRestoreManager.InitApp(this, bundle);
            }

            SetContentView(Resource.Layout.loading_dialog);
            SupportActionBar.Hide();

            if (Intent.HasExtra(ParamsInfo.PK_DIALOG_MUSTUPDATE))
            {
                FindViewById<TextView>(Resource.Id.loadingHeaderTextView).Text = Resources.GetString(Resource.String.txt_must_update_header);
                FindViewById<TextView>(Resource.Id.loadingSubheaderTextView).Text = Resources.GetString(Resource.String.txt_must_update_subheader);
                FindViewById<ImageView>(Resource.Id.loadingImageView).SetImageResource(Resource.Drawable.round_warning_24);
            }
            else
            {
                    // Without the must-update extra, the launching intent is expected to carry a
                    // data URI.
                    var input = new AppLinkUrl(Intent.Data.ToString());

                    string productId = input.InputQueryParameters["id"];
            }

            //close button
            FindViewById<RelativeLayout>(Resource.Id.emailVerificationDialogCloseButton).Click += (b, e) =>
            {
                if (Intent.HasExtra(ParamsInfo.PK_DIALOG_MUSTUPDATE))
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=it.riciclario.app");
                    var myIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
                    StartActivity(myIntent);
                }
                else
                {
                    Finish();
                }

            };
        }

        // Left empty so the back key does nothing on this screen.
        public override void OnBackPressed()
        {

        }

        void OnCloseButtonClick()
        {
            //stop activity

            Finish();
        }

    }
}

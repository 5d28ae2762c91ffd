/*
 * Shows one image full screen in a portrait-locked activity. ShowImage passes the image URL to the
 * activity as an intent extra under URL_INTENT_KEY. OnCreate reads the URL back, either from the
 * saved-state bundle when the activity is re-created or from the launch intent otherwise, and
 * InitUI loads it through the shared ImageLoader. OnSaveInstanceState writes the URL under the
 * same key so the next re-creation finds it.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Android.OS;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", Icon = "@drawable/trasparent",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class GalleryFullImageActivity : AppCompatActivity
    {
		public static readonly string URL_INTENT_KEY = "galleryFullImageUrlKey";
		private string m_url;
		private ImageView m_FullImageView;

		public static void ShowImage( Activity i_Context, string i_url)
		{
			Android.Content.Intent intent = new Android.Content.Intent( i_Context, typeof( GalleryFullImageActivity ) );
			intent.PutExtra( URL_INTENT_KEY, i_url );
			i_Context.StartActivity( intent );
		}

		private void InitUI()
		{
			SetContentView( Resource.Layout.galleryFullImageView );
			m_FullImageView = FindViewById<ImageView>( Resource.Id.gallery_full_image );
			ImageLoader.Instance.DisplayImage(m_url, m_FullImageView );
		}

		protected override void OnCreate( Bundle bundle )
        {
            base.OnCreate(bundle);
			if ( bundle != null )
			{
				// On re-creation UIStarter is initialised before the URL is read and the view is
				// built.
				UIStarter starter = new UIStarter( this );
				starter.init( );
				m_url = bundle.GetString( URL_INTENT_KEY );
			}
			else
			{
				m_url = Intent.GetStringExtra( URL_INTENT_KEY );
			}

			// Both branches end here, so the image is loaded on a fresh start and on re-creation
			// alike.
			InitUI();
		}

		protected override void OnSaveInstanceState( Bundle outState)
		{
			outState.PutString( URL_INTENT_KEY, m_url );
			base.OnSaveInstanceState( outState );
		}

	}
}

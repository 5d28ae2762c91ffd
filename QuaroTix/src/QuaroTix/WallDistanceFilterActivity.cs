/*
 * Lets the user pick the wall's maximum distance in whole kilometres with a seek bar and writes it
 * back to the shared wall manager, which holds the value in metres.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using Core;

namespace QuaroTix
{
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme",
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
              Icon = "@drawable/trasparent")]
    public class WallDistanceFilterActivity : AppCompatActivity
    {
            private SeekBar m_SeekBar;
            private TextView m_DistanceText;
            private Button m_BtnOk;
            private int m_Distance;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

						SetContentView (Resource.Layout.wall_select_distance_screen);

						SupportActionBar.Hide ();

            m_SeekBar = FindViewById<SeekBar>(Resource.Id.seekBar);
            m_DistanceText = FindViewById<TextView>(Resource.Id.progressText);
            m_BtnOk = FindViewById<Button>(Resource.Id.buttonOk);

            // Integer division truncates, so 2500 m shows as 2 Km and is saved back as 2000 m if
            // the bar is left untouched.
            int l_ActualMaximunDistance = FrontController.Instance.m_WallManager.MaxDistance / 1000;

            m_SeekBar.Progress = l_ActualMaximunDistance;
            m_Distance = l_ActualMaximunDistance * 1000;
            m_DistanceText.Text = l_ActualMaximunDistance.ToString() + " Km";


			m_SeekBar.ProgressChanged += (sender, e) => {

				// Only changes made by the user update the label and the value; setting Progress
				// in code does not.
				if (e.FromUser)
				{
					m_DistanceText.Text = e.Progress.ToString() + " Km";
					m_Distance = e.Progress * 1000;
				}
									};

			
			m_BtnOk.Click += (b, e) => {
			
				Intent returnIntent = new Intent(this, typeof(WallActivity));
				// The new distance is stored before the activity finishes with Ok, and the
				// returned intent carries no extras.
				FrontController.Instance.m_WallManager.MaxDistance = m_Distance;
                SetResult(Result.Ok, returnIntent);
                Finish();
			};
        }
    }
}

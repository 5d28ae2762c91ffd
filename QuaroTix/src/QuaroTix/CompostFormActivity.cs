/*
 * Host activity that shows either the compost request form or the compost report form in
 * CompostForm_Layout, chosen by an int stored under INTENT_EXTRA_NAME. On a fresh start the type
 * comes from the launching intent. When the system recreates the activity, the type is read from
 * the saved bundle inside UIStarter's restore callback. OnSaveInstanceState writes it back under
 * the same key.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidX.AppCompat.App;
using Java.Lang;
using Java.Util;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;

using Core;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class CompostFormActivity : AppCompatActivity
	{
		public enum COMPOST_TYPE
		{
			REQUEST = 0,
			REPORT = 1
		};

		public static string INTENT_EXTRA_NAME = "COMPOST";
		private COMPOST_TYPE m_Type;

		private void InitUI()
		{
			this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			this.SetTitle(Resource.String.HOMEPAGE_BUTTON_COMPOST);
			// A report fragment is always committed first. Because ChangeFragment uses Replace,
			// the commit in the switch decides what ends up shown.
			SetReportFragment(); //default 
			switch (m_Type)
			{
				case COMPOST_TYPE.REQUEST:
					this.SetTitle(Resource.String.HOMEPAGE_BUTTON_COMPOST_request);
					SetRequestFragment();
					break;
				// Any int other than 0 cast to COMPOST_TYPE, for example 7, lands in default and
				// shows the report form.
				case COMPOST_TYPE.REPORT:
				default:
					this.SetTitle(Resource.String.HOMEPAGE_BUTTON_COMPOST);
					SetReportFragment();
					break;
			}
		}
		private void SetRequestFragment()
		{
			CompostRequestFragment fragment = new CompostRequestFragment();
			this.ChangeFragment(fragment);
		}

		private void SetReportFragment()
		{
			CompostReportFragment fragment = new CompostReportFragment();
			this.ChangeFragment(fragment);
		}

		private void ChangeFragment(AndroidX.Fragment.App.Fragment iFragment)
		{
			AndroidX.Fragment.App.FragmentTransaction ft = this.SupportFragmentManager.BeginTransaction();
			ft.Replace(Resource.Id.CompostForm_Layout, iFragment);
			ft.Commit();
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.CompostForm);
			if (bundle != null)
			{
				//It can be restored by the system! must wait Front controller init!!!
				Task t = Task.Factory.StartNew(() => { });

				UIStarter starter = new UIStarter(this, t);
				starter.Restore((s, e) =>
				{
					ProgressHUD.Show(this, true);
					this.RunOnUiThread(() =>
					{
						// Reads the same key that OnSaveInstanceState wrote, so a recreated screen
						// keeps its form type.
						m_Type = (COMPOST_TYPE)(bundle.GetInt(INTENT_EXTRA_NAME));
						this.InitUI();
						ProgressHUD.Hide(this);
					});
				});
			}
			else
			{
				//Create
				m_Type = (COMPOST_TYPE)(this.Intent.GetIntExtra(INTENT_EXTRA_NAME, 0));
				this.InitUI();
			}
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutInt(INTENT_EXTRA_NAME, (int)m_Type);
			base.OnSaveInstanceState(outState);
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
			m_Type = (COMPOST_TYPE)(savedInstanceState.GetInt(INTENT_EXTRA_NAME));
		}



		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The action-bar up button simply closes this activity.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				this.Finish();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Hides any HUD a fragment left showing, so it does not stay up over a paused screen.
		/// </summary>
		protected override void OnPause()
		{
			ProgressHUD.Hide(this);
			base.OnPause();
		}


	}
}

/*
 * Shows an info screen with a header image and description text fetched through the REST client,
 * plus two optional buttons that open CompostFormActivity in request or report mode. Init has to
 * be called before the view is created, because InitUI reads its two flags to decide which buttons
 * are visible. OnCreateView inflates the layout and wires it in InitUI. It then either starts
 * LoadInfoAsync or, once m_DataLoaded is set, goes straight to UpdateUI with the m_CompostInfo it
 * already holds. The download runs as a continuation chained on m_DownloadTask, and UpdateUI moves
 * the view changes onto the UI thread.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Core;
using static Core.Parsed;

using Com.Nostra13.Universalimageloader.Core;

using Core_2;
using FrontController = Core.FrontController;

namespace QuaroTix
{
	public class CompostFragment : Fragment
	{
		private ImageView m_HeaderImageView;
		private TextView m_DescriptionTextView;
		/// <summary>
		/// Head of the background-load chain: each load is appended with ContinueWith, so loads run
		/// one after another rather than in parallel.
		/// </summary>
		private Task m_DownloadTask;
		private CompostInfoParser m_CompostInfo;
		/// <summary>
		/// Set only after a SUCCESS response, so a recreated view reuses m_CompostInfo instead of
		/// downloading again.
		/// </summary>
		private bool m_DataLoaded;
		private LinearLayout m_ContentWrapperLinearLayout;
		/// <summary>
		/// Both flags come from Init and are read once in InitUI, when button visibility is set.
		/// </summary>
		private bool m_ShowCompostRequest;
		private bool m_ShowCompostReport;

		public void Init(bool iShowCompostRequest, bool iShowCompostReport)
		{
			m_ShowCompostRequest = iShowCompostRequest;
			m_ShowCompostReport = iShowCompostReport;
		}

		private void InitUI(View i_RootView)
		{
			m_HeaderImageView = i_RootView.FindViewById<ImageView>(Resource.Id.compostMainLayoutImageView);
			m_DescriptionTextView = i_RootView.FindViewById<TextView>(Resource.Id.compostMainLayoutDescriptionTextView);

			Button nCompostRequestButton = i_RootView.FindViewById<Button>(Resource.Id.compostMainLayoutButtonrquest);
			Button nCompostReportButton = i_RootView.FindViewById<Button>(Resource.Id.compostMainLayoutButtonreport);

			//maincontainer linearnLayout
			m_ContentWrapperLinearLayout = i_RootView.FindViewById<LinearLayout>(Resource.Id.compostMainLayoutLinearLayout);


			if (m_ShowCompostRequest)
			{
				nCompostRequestButton.Visibility = ViewStates.Visible;
			}
			else
			{
				nCompostRequestButton.Visibility = ViewStates.Gone;
			}

			if (m_ShowCompostReport)
			{
				nCompostReportButton.Visibility = ViewStates.Visible;
			}
			else
			{
				nCompostReportButton.Visibility = ViewStates.Gone;
			}

			nCompostRequestButton.Click += (object b, EventArgs e) =>
			{
				StartCompostRequestActivity();
			};

			nCompostReportButton.Click += (object b, EventArgs e) =>
			{
				StartCompostReportAcrivity();
			};

			// Stays invisible but keeps its layout space until UpdateUI shows it, so nothing
			// partial appears while loading.
			m_ContentWrapperLinearLayout.Visibility = ViewStates.Invisible;

			// Seeds the chain with an empty task so LoadInfoAsync can always call ContinueWith on
			// it; each InitUI call starts a fresh chain.
			m_DownloadTask = Task.Factory.StartNew(() =>
			{
			});

			//calculate picture size
			Android.Views.Display nDisplay = Activity.WindowManager.DefaultDisplay;
			int nDisplaySize;
			
			// Older platforms read Display.Height directly; newer ones fill a Point through
			// GetSize and take its Y.
			if (DeviceInfo.IsLowerThenIceCreamSandwich())
            {
				nDisplaySize = nDisplay.Height;
            }
			else
            {
				Android.Graphics.Point nSize = new Android.Graphics.Point();
				nDisplay.GetSize(nSize);
				nDisplaySize = nSize.Y;
			}

			// The header gets a quarter of the display height: for example, a 1920 px tall screen
			// gives a 480 px image.
			m_HeaderImageView.LayoutParameters.Height = nDisplaySize / 4;
		}

		private void UpdateUI()
		{
			var activity = Activity;
			// The fragment may already be detached when the background load finishes, so the
			// Activity is checked here and again once the UI thread runs the action.
			if (activity == null)
				return;
			activity.RunOnUiThread((() =>
			{
				if (Activity == null)
					return;
				m_ContentWrapperLinearLayout.Visibility = ViewStates.Visible;

				// m_CompostInfo was stored by LoadInfoAsync; this point is reached only after a
				// SUCCESS status or when m_DataLoaded is already true.
				m_DescriptionTextView.Text = m_CompostInfo.Content;

				//load image with imageLoader
				ImageLoader.Instance.DisplayImage(m_CompostInfo.URLImg(), m_HeaderImageView);
			}));
		}

        public override void OnResume()
        {
            base.OnResume();

			if (AnalyticsStaticConfig.COMPOST_INFO_ENABLED)
            {
				GoogleAnalyticsService.Instance.Track_App_Page(this.Activity, AnalyticsStaticConfig.COMPOST_INFO);
			}
        }

        /// <summary>
        /// Both start methods open the same form activity and differ only in the COMPOST_TYPE
        /// value, passed as an int extra.
        /// </summary>
        private void StartCompostRequestActivity()
		{
			Intent nCompostFormActivity = new Intent(this.Activity, typeof(CompostFormActivity));
			nCompostFormActivity.PutExtra(CompostFormActivity.INTENT_EXTRA_NAME, (int)CompostFormActivity.COMPOST_TYPE.REQUEST);
			StartActivity(nCompostFormActivity);
		}

		private void StartCompostReportAcrivity()
		{
			Intent nCompostFormActivity = new Intent(this.Activity, typeof(CompostFormActivity));
			nCompostFormActivity.PutExtra(CompostFormActivity.INTENT_EXTRA_NAME, (int)CompostFormActivity.COMPOST_TYPE.REPORT);
			StartActivity(nCompostFormActivity);
		}

		private void LoadInfoAsync()
		{
			// The HUD shown here is hidden at the end of the continuation, after every status
			// branch.
			ProgressHUD.Show(this.Activity, true);

			//update the dataset off the main thread
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				// Runs inside the continuation, so the blocking REST call stays off the UI thread.
				m_CompostInfo = FrontController.Instance._RestClientManager.GetCompostInfo();

				switch (m_CompostInfo.Status)
				{
					case RequestStatus.REQUEST_ERROR:
						{
							ConnectionErrorActivity.Show(this.Activity);
							break;
						}
					case RequestStatus.SUCCESS:
						{
							//update the UI on the main thread
							m_DataLoaded = true;
							UpdateUI();

							break;
						}
					default:
						{
							ErrorDialog.ShowServerErrorDialog(this.Activity);
							break;
						}
				}

				ProgressHUD.Hide(this.Activity);
			});
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View nView = inflater.Inflate(Resource.Layout.CompostMainLayout, container, false);

			InitUI(nView);

			if (!m_DataLoaded)
			{
				LoadInfoAsync();
			}
			else
			{
				UpdateUI();
			}

			return nView;
		}
	}
}

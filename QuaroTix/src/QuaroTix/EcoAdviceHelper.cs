/*
 * Rotates advice items in a bar pinned to the bottom of a screen. OnCreateView wraps the screen's
 * root view in a RelativeLayout and adds the bar. OnCreate registers this helper with the shared
 * EcoAdviceManager and either starts a load or starts the rotation at once. Two timers alternate:
 * the display timer hides the bar and starts the hiding timer, and the hiding timer calls Update
 * to show the next advice. Timer events arrive off the UI thread, so every view change is posted
 * with RunOnUiThread.
 */
using System;
using System.Timers;

using Android.Views;
using Android.Widget;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.OS;

using Core;

namespace QuaroTix
{
	public class EcoAdviceHelper : IObserver
	{
		private View m_EcoAdviceLayout;
		private TextView m_EcoAdviceTextView;
		private ImageView m_EcoAdviceImageView;
		private ImageView m_EcoAdviceImageOpenUrlView;
		private EcoAdviceManager m_EcoAdviceManager;
		private Activity m_Context;
		private ViewAnimator m_ViewAnimator;
		/// <summary>
		/// The intervals are in milliseconds, so a config value in seconds is multiplied by 1000.
		/// For example, 5 becomes 5000 ms.
		/// </summary>
		private System.Timers.Timer m_EcoAdviceTimer = new System.Timers.Timer (Config.ECO_ADVICE_DURATION * 1000);
		private System.Timers.Timer m_EcoAdviceHidingTime = new System.Timers.Timer (Config.ECO_ADVICE_DELAY * 1000);

		/// <summary>
		/// The bar's height is this value divided by 50, taken as a fraction of the display height.
		/// </summary>
		private const float m_HeightScale = 9.0f;

		public EcoAdviceHelper (Activity i_Context)
		{
			m_Context = i_Context;

			m_EcoAdviceTimer.Elapsed += delegate {
				DisposeAnimation ();
			};

			m_EcoAdviceHidingTime.Elapsed += delegate {
				// The hiding timer stops itself before Update, so it fires once per hidden period.
				m_EcoAdviceHidingTime.Stop ();
				Update ();
			};

			m_EcoAdviceHidingTime.Stop ();
			m_EcoAdviceTimer.Stop ();
		}

		private void InitAnimation ()
		{
			m_Context.RunOnUiThread (() => {
				// With no next advice, both timers stop and the rotation ends.
				if (!m_EcoAdviceManager.HasNext ()) {
					m_EcoAdviceHidingTime.Stop ();
					m_EcoAdviceTimer.Stop ();
					return;
				}

				// This advances the manager through Next, so the Linked check below reads the
				// advice just shown.
				SetNextEcoAdviceView ();

				if (m_EcoAdviceManager.Current != null) {
					if (m_EcoAdviceManager.Current.Linked) {
						m_EcoAdviceImageOpenUrlView.Visibility = ViewStates.Visible;
					} else {
						m_EcoAdviceImageOpenUrlView.Visibility = ViewStates.Invisible;
					}

					m_EcoAdviceLayout.Visibility = ViewStates.Visible;
					m_ViewAnimator.SetInAnimation (m_Context, Android.Resource.Animation.SlideInLeft);
					m_ViewAnimator.ShowNext ();
					// Starts the display period. When it elapses, DisposeAnimation hides the bar.
					m_EcoAdviceTimer.Start ();
				}
			});
		}

		private void DisposeAnimation ()
		{
			m_Context.RunOnUiThread (() => {
				m_EcoAdviceLayout.Visibility = ViewStates.Gone;
				m_EcoAdviceTimer.Stop ();
				// Starting the hiding timer here is what makes the two timers alternate.
				m_EcoAdviceHidingTime.Start ();
			});
		}

		public View OnCreateView (View i_RootView)
		{
			RelativeLayout rl = new RelativeLayout (m_Context);
			RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams (
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.MatchParent);
			
			// The original root fills the wrapper. OnCreate then adds the bar over it.
			rl.AddView (i_RootView, lp);
			
			OnCreate (rl);
			
			return rl;
		}

		public void OnCreate (RelativeLayout iWrapperView)
		{
			// Create the layout view
			m_EcoAdviceLayout = m_Context.LayoutInflater.Inflate (Resource.Layout.EcoAdvice_Bar_Layout, null);
			m_EcoAdviceTextView = m_EcoAdviceLayout.FindViewById<TextView> (Resource.Id.EcoAdvice_Bar_TextView);
			m_EcoAdviceImageView = m_EcoAdviceLayout.FindViewById<ImageView> (Resource.Id.EcoAdvice_Bar_ImageView);
			m_EcoAdviceImageOpenUrlView = m_EcoAdviceLayout.FindViewById<ImageView> (Resource.Id.EcoAdvice_Bar_Image_OpenUrl);
			m_ViewAnimator = m_EcoAdviceLayout.FindViewById<ViewAnimator> (Resource.Id.EcoAdvice_Bar_Layout_ViewAnimator);
			m_EcoAdviceImageOpenUrlView.Visibility = ViewStates.Invisible;

			m_EcoAdviceLayout.Click += delegate {
				// Only linked advice reacts to a tap, opening its Url with ACTION_VIEW.
				if (m_EcoAdviceManager.Current.Linked) {
					Intent i = new Intent (Intent.ActionView);
					i.SetData (Android.Net.Uri.Parse (m_EcoAdviceManager.Current.Url));
					m_Context.StartActivity (i);
				}
			};

			Android.Views.Display display = m_Context.WindowManager.DefaultDisplay;
			int displayHeight;

			// Older devices read Display.Height. Newer ones use GetSize.
			if (DeviceInfo.IsLowerThenIceCreamSandwich ()) {
				displayHeight = display.Height;
			} else {
				Point size = new Point ();
				display.GetSize (size);
				displayHeight = size.Y;
			}

			// Compute the height value from the display height.
			int height = (int)(displayHeight * m_HeightScale) / 50;

			// Set relative layout rules
			RelativeLayout.LayoutParams lpEcoAdv = new RelativeLayout.LayoutParams (
				ViewGroup.LayoutParams.MatchParent,
				ViewGroup.LayoutParams.WrapContent);

			lpEcoAdv.Width = ViewGroup.LayoutParams.MatchParent;
			// The height is 9/50 (18%) of the display. For example, 1920 px gives (int)(1920 ×
			// 9.0f) = 17280, and 17280 / 50 = 345 px by integer division.
			lpEcoAdv.Height = height;
			lpEcoAdv.BottomMargin = 0;
			// Pins the bar to the bottom edge of the wrapper.
			lpEcoAdv.AddRule (LayoutRules.AlignParentBottom);
			iWrapperView.AddView (m_EcoAdviceLayout, lpEcoAdv);

			// Hide layout
			m_EcoAdviceLayout.Visibility = ViewStates.Gone;

			m_EcoAdviceManager = FrontController.Instance._EcoAdviceManager;
			m_EcoAdviceManager.RegisterObserver (this);

			// If the list is not loaded yet, a load is started. Otherwise the rotation begins now
			// through Update.
			if (!m_EcoAdviceManager.IsSetEcoAdviceList ()) {
				m_EcoAdviceManager.LoadEcoAdviceListAsync ();
			} else {
				Update ();
			}
		}

		/// <summary>
		/// Hides the bar, then stops both timers after DisposeAnimation, so rotation ends with
		/// this call.
		/// </summary>
		public void OnDestroyView ()
		{
			DisposeAnimation ();
			m_Context.RunOnUiThread (() => {
				m_EcoAdviceTimer.Stop ();					
				m_EcoAdviceHidingTime.Stop ();
			});
		}

		private void SetNextEcoAdviceView ()
		{
			// Next is read on the calling thread, so the advice advances before the UI update
			// runs. A null advice leaves the previous text and image in place.
			EcoAdvice ecoAdv = m_EcoAdviceManager.Next;

			m_Context.RunOnUiThread (() => {
				if (ecoAdv != null) {
					m_EcoAdviceTextView.Text = ecoAdv.Advice;
					Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage (ecoAdv.GetImageURL (), m_EcoAdviceImageView);
				}
			});
		}

		private void SetFirstEcoAdviceView ()
		{
			// Shows Current without advancing the manager.
			EcoAdvice ecoAdv = m_EcoAdviceManager.Current;

			m_Context.RunOnUiThread (() => {
				m_EcoAdviceTextView.Text = ecoAdv.Advice;
				Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage (ecoAdv.GetImageURL (), m_EcoAdviceImageView);
			});
		}

		/// <summary>
		/// The observer callback, also called by the hiding timer and by OnCreate. Each call
		/// attempts to show the next advice.
		/// </summary>
		public void Update ()
		{
			InitAnimation ();
		}
	}
}

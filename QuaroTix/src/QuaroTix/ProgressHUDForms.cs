/*
 * Implements the Forms IProgressHUD interface on Android and registers it with the Forms
 * dependency service. Shared code can then show progress, success, error and toast overlays
 * through AndroidHUD. Every instance uses the one static Context set by Init, and until Init is
 * called each method does nothing. Every call swallows its exceptions, so a HUD failure never
 * reaches the caller.
 */
using Android.Content;
using System;

[assembly: Xamarin.Forms.Dependency(typeof(QuaroTix.ProgressHUDForms))]

namespace QuaroTix
{
	/// <summary>
	/// Progress HUD Forms.
	//	Toast
	//  Progress
	//  Success
	//  Error
	/// </summary>

	public class ProgressHUDForms : Norratia.Forms.IProgressHUD
	{
		/// <summary>
		/// Shared by all instances; a later call to Init replaces it.
		/// </summary>
		static Context m_Context;

		/// <summary>
		/// Init the specified context.
		/// </summary>
		/// <param name="context">Context.</param>
		public static void Init(Context context) 
		{
			m_Context = context;
		}

		public ProgressHUDForms()
		{
		}

		public void ShowProgresHUD(string iMessage, bool iModal = false)
		{
			AndroidHUD.MaskType mask_type;
			// iModal only selects the mask: Clear when true, None when false.
			if (iModal) {
				mask_type = AndroidHUD.MaskType.Clear;
			} else {
				mask_type = AndroidHUD.MaskType.None;
			}

			try
			{
				if (m_Context != null)
				{
					AndroidHUD.AndHUD.Shared.Show (m_Context, iMessage, -1, mask_type);
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// The timeout is given in milliseconds, so the default of 2000 shows the HUD for 2
		/// seconds.
		/// </summary>
		public void ShowSuccessHUD(string iMessage, double iTimeoutMs = 2000d)
		{
			try
			{
				if (m_Context != null)
				{
					AndroidHUD.AndHUD.Shared.ShowSuccessWithStatus(m_Context, iMessage, AndroidHUD.MaskType.Clear, TimeSpan.FromMilliseconds(iTimeoutMs));
				}
			}
			catch (Exception) 
			{
			}
		}

		public void ShowErrorHUD(string iMessage, double iTimeoutMs = 2000d)
		{
			try
			{
				if (m_Context != null)
				{
					AndroidHUD.AndHUD.Shared.ShowErrorWithStatus(m_Context, iMessage, AndroidHUD.MaskType.Clear, TimeSpan.FromMilliseconds(iTimeoutMs));
				}
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// A toast has no mask and lasts 1 second by default.
		/// </summary>
		public void ShowToastHUD(string iMessage, double iTimeoutMs = 1000d)
		{
			try
			{
				if (m_Context != null)
				{
					AndroidHUD.AndHUD.Shared.ShowToast(m_Context, iMessage, AndroidHUD.MaskType.None, TimeSpan.FromMilliseconds(iTimeoutMs), false);
				}
			}
			catch (Exception) 
			{
			}
		}

		public void DismissHUD()
		{
			try
			{
				if (m_Context != null)
				{
					AndroidHUD.AndHUD.Shared.Dismiss(m_Context);
				}
			}
			catch (Exception) 
			{
			}
		}
	}

}

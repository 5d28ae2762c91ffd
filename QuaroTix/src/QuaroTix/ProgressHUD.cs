using System;

using Android.Content;
using AndroidHUD;

namespace QuaroTix
{
	/// <summary>
	/// The progress, toast and success overlays of the native screens, over AndHUD.
	/// </summary>
	public static class ProgressHUD
	{
		/// <summary>
		/// A spinner over a dark mask; show adds the loading text under it.
		/// </summary>
		public static void Show(Context i_Context, bool show)
		{
			AndHUD.Shared.Show(i_Context, show ? i_Context.GetString(Resource.String.loading) : null, -1, MaskType.Black);
		}

		public static void Hide(Context i_Context)
		{
			AndHUD.Shared.Dismiss(i_Context);
		}

		public static void ShowToast(this Context i_Context, string i_Message)
		{
			AndHUD.Shared.ShowToast(i_Context, i_Message, MaskType.None, TimeSpan.FromSeconds(2));
		}

		public static void ShowSuccess(Context i_Context, string i_Message)
		{
			AndHUD.Shared.ShowSuccess(i_Context, i_Message, MaskType.Black, TimeSpan.FromSeconds(2));
		}
	}
}

using System;

using Android.App;
using Android.Content;

namespace QuaroTix
{
	/// <summary>
	/// Error alerts with one OK button. Like ConfirmDialog, each is shown on the UI thread.
	/// </summary>
	public static class ErrorDialog
	{
		public static void ShowServerErrorDialog(Context i_Context)
		{
			Activity activity = (Activity)i_Context;
			ShowErrorAlertDialog(activity.GetString(Resource.String.alert_attention), activity.GetString(Resource.String.server_error), activity);
		}

		public static void ShowErrorAlertDialog(int i_IdTitle, int i_IdMessage, Activity i_Context)
		{
			ShowErrorAlertDialog(i_Context.GetString(i_IdTitle), i_Context.GetString(i_IdMessage), i_Context);
		}

		/// <summary>
		/// i_Handler, if given, runs when OK is pressed.
		/// </summary>
		public static void ShowErrorAlertDialog(string i_Title, string i_Message, Activity i_Context, EventHandler<DialogClickEventArgs> i_Handler = null)
		{
			AlertDialog.Builder nAlertDialog = new AlertDialog.Builder(i_Context);
			nAlertDialog.SetTitle(i_Title);
			nAlertDialog.SetMessage(i_Message);
			nAlertDialog.SetPositiveButton(i_Context.GetString(Resource.String.ok), i_Handler ?? delegate { });

			i_Context.RunOnUiThread(() => nAlertDialog.Show());
		}
	}
}

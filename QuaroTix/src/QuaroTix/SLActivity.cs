/*
 * An abstract base activity that runs backend commands through the Core_2 front controller and
 * routes each outcome to subclass hooks. Requests are chained as continuations on m_RequestTask,
 * so they run off the UI thread in call order while a loading overlay is shown. The last command
 * and its arguments are kept so the same request can be issued again after the connection-lost
 * screen returns.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidHUD;
using App = Android.App.Application;
using Core_2;
using Core;

namespace QuaroTix
{
	
	[Activity (Label = "@string/app_name" ,Icon = "@drawable/trasparent", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait)]			
	public abstract class SLActivity : Activity
	{
		#region NewCode

		protected Core_2.CommandType.COMMANDREQUEST m_CommandRequest;
		protected InformationData m_InfoData;

		protected System.Threading.Tasks.Task m_RequestTask;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			ActionBar.SetDisplayHomeAsUpEnabled (true);
			// Seeds the chain with an empty task so the first ContinueWith has something to
			// follow.
			m_RequestTask = System.Threading.Tasks.Task.Factory.StartNew(() => {

			});
		}

		protected void GetAndFillInformations(Core_2.CommandType.COMMANDREQUEST iKeyRequest, InformationData iArgs)
		{
			// Stored for the retry in OnActivityResult.
			m_CommandRequest = iKeyRequest;
			m_InfoData = iArgs;
			AndroidHUD.AndHUD.Shared.Show (this, Resources.GetString (Resource.String.loading_message), -1, MaskType.Black);
			m_RequestTask = m_RequestTask.ContinueWith(t => {
				ResponseResult Result = Core_2.FrontController.Instance.Execute(iKeyRequest, iArgs);

				RunOnUiThread(() => {

					AndroidHUD.AndHUD.Shared.Dismiss (this);
					// Success goes to PerformRequestResult, and a connection error opens the
					// connection-lost screen. Any other status shows a server-error dialog whose
					// confirmation finishes the activity. Every non-success status, connection
					// errors included, also reaches PerformErrorRequestResult.
					switch(Result.Status) {
					case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
						PerformConnectionLost();
						break;
					case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:
						Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog (this, "", this.Resources.GetString(Resource.String.server_error), (s, e) => {
							Finish();
						});
						break;
					case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
						PerformRequestResult(Result);
						break;
					default:
						Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog (this, "", this.Resources.GetString(Resource.String.server_error), (s, e) => {
							Finish();
						});
						break;
					}

					if(Result.Status != ResponseResult.RESPONDSTATUS.RS_SUCCESS)
					{
						PerformErrorRequestResult(Result);
					}
				});
			});
		}

		protected abstract void PerformRequestResult(ResponseResult iResponseResult);
		protected abstract void PerformErrorRequestResult(ResponseResult iResponseResult);

		

		protected void PerformConnectionLost()
		{
			StartActivityForResult (typeof(QuanefenConnectionLostActivity), ParamsInfo.PK_CONNECTION_LOST);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				Finish ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// Any return from the connection-lost screen retries the stored request, whatever its
			// result code.
			if(requestCode == ParamsInfo.PK_CONNECTION_LOST)
			{
				GetAndFillInformations(m_CommandRequest, m_InfoData);
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy ();
			// Dismisses the overlay in case the activity is destroyed while a request is still
			// pending.
			AndroidHUD.AndHUD.Shared.Dismiss (this);
		}
		#endregion
	}
}

/*
 * Screen that asks the server to recover a username from an email address and a chosen city. The
 * city field opens a city list, and OnActivityResult stores the city that comes back; Send then
 * runs the recovery command through FrontController. Requests are chained on m_tTask so they run
 * one after another. Each response is handled back on the UI thread, where it dismisses the
 * progress overlay and shows a dialog, a toast or field errors depending on the status.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Core_2;
using System.Threading.Tasks;
using AndroidHUD;
using Android.Views;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme",
		ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
		Icon = "@drawable/trasparent")]			
	public class QuanefenRecoverUsernameActivity : QuanefenGenericActivity
	{
		//--------------
		//VIEW
		//--------------
		private EditText m_txtEmail;
		private TextView m_txtEmail_Error;
		private TextView m_txtCity;
		private TextView m_txtCityError;

		private Button m_btnSend;

		private ImageView m_imgBtnBack;

		/// <summary>
		/// Tail of the request chain; it starts as a no-op task so the first send has something to
		/// continue from.
		/// </summary>
		private Task m_tTask;

		/// <summary>
		/// Id returned by the city list; it is null until a city is picked and is sent as is with
		/// the request.
		/// </summary>
		private String m_sSelectedCityID;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// When the activity is recreated from saved state, app-wide state is restored before
			// the layout and views are used.
			if (savedInstanceState != null) {	
				AppActivityRestoreManager.InitApp(this, savedInstanceState); 
			}

            SetContentView (Resource.Layout.recover_username_screen);

            if (!Quanefen_ScreenUtility.IsTablet (this))
            {
                SetContentView(Resource.Layout.recover_username_screen);
            }
            else
            {
                SetContentView(Resource.Layout.recover_username_screen);
            }

			SupportActionBar.Hide ();

			m_tTask = Task.Factory.StartNew (() => {});

			m_txtEmail = FindViewById<EditText> (Resource.Id.recoverusername_txtEmail);
			m_txtEmail_Error = FindViewById<TextView> (Resource.Id.recoverusername_txtEmail_Error);
			m_btnSend = FindViewById<Button> (Resource.Id.recoverusername_btnSend);
			m_imgBtnBack = FindViewById<ImageView> (Resource.Id.imgBtnBack);
			m_txtCity = FindViewById<TextView> (Resource.Id.recoverusername_txtCity);
			m_txtCityError = FindViewById<TextView> (Resource.Id.recoverusername_txtCity_Error);

			// Both error labels start hidden and are hidden again on every send, so only errors
			// from the latest response are shown.
			m_txtEmail_Error.Visibility = Android.Views.ViewStates.Invisible;
			m_txtCityError.Visibility = Android.Views.ViewStates.Invisible;

			m_imgBtnBack.Click += (b, e) => {

				Finish ();
			};

			m_btnSend.Click += (b, e) => {

                m_txtEmail_Error.Visibility = Android.Views.ViewStates.Invisible;
                m_txtCityError.Visibility = Android.Views.ViewStates.Invisible;

                PerformSendUsernameRecovery ();
			};

			m_txtCity.Click += (b, e) => {

				PerformCityChoose();
			};
		}

		protected override void GetAndFillInformations ()
		{
		}

		protected override void OnResume ()
		{
			base.OnResume();

			// The page view is tracked only when the configuration flag enables it.
			if (AnalyticsStaticConfig.QUANEFEN_USERNAME_FORGOT_ENABLED) {

				GoogleAnalyticsService.Instance.Track_App_Page (this, AnalyticsStaticConfig.RECOVER_USERNAME);
			}
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			// Check which request it is that we're responding to
			if (requestCode == ParamsInfo.PK_CHOOSE_CITY)
			{
				// Make sure the request was successful
				if (resultCode == Result.Ok)
				{
					// The name is shown in the field and the id kept for the request; the text
					// turns black once a city is set.
					String l_CityID = data.GetStringExtra (ParamsInfo.PK_USERCITYID);
					String l_CityName = data.GetStringExtra (ParamsInfo.PK_USERCITYNAME);

					m_txtCity.Text = l_CityName;
					m_sSelectedCityID = l_CityID;
					m_txtCity.SetTextColor (Color.Black);
				}
			}

			// Any result for this request code closes the screen, whatever the result code.
			if (requestCode == ParamsInfo.PK_DIALOGOPENED) {

				Finish ();
			}
		}

		private void PerformSendUsernameRecovery ()
		{
			AndHUD.Shared.Show(this, this.Resources.GetString(Resource.String.quanefen_upload_loading), -1, MaskType.Black, null, null, true, null);

			// Continuing from the previous task queues this request behind any still in flight, so
			// repeated taps run one after another rather than in parallel.
			m_tTask = m_tTask.ContinueWith (t => {

				InformationData l_LocalData = new InformationData ();
				l_LocalData.AddParam (ParamsInfo.PK_USEREMAIL, m_txtEmail.Text);
				l_LocalData.AddParam (ParamsInfo.PK_USERCITYID, m_sSelectedCityID);

				// Execute returns its result directly here, and the cast to
				// PasswordRecoveryResponseResult exposes both the status and the email_ok flag.
				PasswordRecoveryResponseResult l_Result = (PasswordRecoveryResponseResult) FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_USERNAMERECOVERY, l_LocalData);

				// Views may only be touched on the UI thread, so every outcome is handled inside
				// this callback.
				RunOnUiThread (() => {

					AndHUD.Shared.Dismiss(this);

					switch (l_Result.Status)
					{
					case ResponseResult.RESPONDSTATUS.RS_SUCCESS:

						// Only success closes the screen, and only after the user confirms the
						// dialog.
						Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.quanefen_find_password_confirm), (s ,e) => {

									Finish();
								});
						break;

					// Not found and not implemented show a message but leave the form open for
					// another attempt.
					case ResponseResult.RESPONDSTATUS.RS_NOTFOUND_ERROR:

						Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.quanefen_recover_username_notfound), (s ,e) => {

						});
						break;

                    case ResponseResult.RESPONDSTATUS.RS_NOT_IMPLEMENTED_REMOTE_API:

                        Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.quanefen_recover_username_not_implemented), (s, e) => {

                        });
                        break;

                    case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:

						PerformConnectionLost ();

		    			break;
		
					case ResponseResult.RESPONDSTATUS.RS_INPUT_ERROR:
						
						AndHUD.Shared.ShowToast (this, this.Resources.GetString(Resource.String.quanefen_input_dirty_error), MaskType.Black, TimeSpan.FromSeconds(3),true, null);
						
						if (String.IsNullOrEmpty(m_txtEmail.Text))
						{
							m_txtEmail_Error.Visibility = Android.Views.ViewStates.Visible;
							m_txtEmail_Error.Text = this.Resources.GetString(Resource.String.quanefen_profile_email_notvalid);
						}
						else
						{
							m_txtEmail_Error.Visibility = Android.Views.ViewStates.Invisible;
						}
						
						// This check runs after the empty-email check and overwrites its
						// visibility, so with an empty email and email_ok true the label ends up
						// hidden.
						if (!l_Result.email_ok)
						{
							m_txtEmail_Error.Visibility = Android.Views.ViewStates.Visible;
							m_txtEmail_Error.Text = this.Resources.GetString(Resource.String.quanefen_profile_email_alreadyexisting);
						}
						else
						{
							m_txtEmail_Error.Visibility = Android.Views.ViewStates.Invisible;
						}

						// Tests the displayed city text, not m_sSelectedCityID.
						if (String.IsNullOrEmpty(m_txtCity.Text))
						{
							m_txtCityError.Visibility = Android.Views.ViewStates.Visible;
							m_txtCityError.Text = this.Resources.GetString(Resource.String.quanefen_profile_city_notset);
						}
						else
						{
							m_txtCityError.Visibility = Android.Views.ViewStates.Invisible;
						}
						
						break;
		
					default:
						
						Quanefen_ConfirmDialogUtils.ShowConfirmOnlyDialog(this, "", this.Resources.GetString(Resource.String.quanefen_error), (s ,e) => {
							
						});
						break;
					}
				});
			});
		}

		private void PerformCityChoose ()
		{
			// The current id is passed along, and the chosen city returns through OnActivityResult
			// under PK_CHOOSE_CITY.
			Intent i = new Intent(this, typeof(QuanefenCityListActivity));
			i.PutExtra (ParamsInfo.PK_USERCITYID, m_sSelectedCityID);
			this.StartActivityForResult (i, ParamsInfo.PK_CHOOSE_CITY);
		}
	}
}

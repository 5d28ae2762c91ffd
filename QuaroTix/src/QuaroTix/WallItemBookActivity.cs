/*
 * An Android screen that books a wall item: it collects name, surname, email and phone, prefilled
 * from the user data held by Core_2.FrontController, and sends them to the server. OnCreate reads
 * the item id, advertiser name and item title, then InitUI binds the views and wires the buttons.
 * Send first runs the form validator, then queues the REST call on a background task chain and
 * handles the result back on the UI thread. When the booking succeeds, the entered details are
 * stored for later prefilling and a confirmation dialog closes the screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Core;
using Core_2;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class WallItemBookActivity : AppCompatActivity
	{
		/// <summary>
		/// These keys serve both as Intent extras and as saved-state bundle keys, so callers must
		/// put their values under exactly these names.
		/// </summary>
		public static readonly string ITEM_ID_INTENT_KEY = "wallItemIdKey";
		public static readonly string ADV_NAME_INTENT_KEY = "wallAdvKey";
		public static readonly string ITEM_TITLE_INTENT_KEY = "wallItemTitleKey";
		private int m_ItemId;
		private string m_ItemTitle;
		private string m_AdvertiserName;

		/// <summary>
		/// Background work chain: every send is added as a continuation, so a second press runs
		/// after the previous request instead of alongside it.
		/// </summary>
		private System.Threading.Tasks.Task m_DownloadTask;

		private TextView m_HeaderTextView;
		private EditText m_NameEditText;
		private EditText m_SurnameEditText;
		private EditText m_EmailEditText;
		private EditText m_PhoneEditText;
		private Button m_SendButton;
		private Button m_CancelButton;

		private Core.FormValidator m_FormValidator;
		private string m_UserAddress;

		public WallItemBookActivity ()
		{
			// Seeds the chain with an empty task so m_DownloadTask is never null when SendBooking
			// calls ContinueWith or when UIStarter receives it.
			m_DownloadTask = System.Threading.Tasks.Task.Factory.StartNew (() => {
				return;
			});
			m_FormValidator = new Core.FormValidator (Core.Config.MAX_TEXT_LENGTH, Core.Config.MAX_DESCRIPTIONS_LENGTH);
		}

		private void InitUI ()
		{
			SupportActionBar.SetTitle (Resource.String.wall_book_activity_name);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			SetContentView (Resource.Layout.activity_wall_item_book);
			m_HeaderTextView = FindViewById<TextView> (Resource.Id.text_header_book);
			m_NameEditText = FindViewById<EditText> (Resource.Id.edit_name_book);
			m_SurnameEditText = FindViewById<EditText> (Resource.Id.edit_surname_book);
			m_EmailEditText = FindViewById<EditText> (Resource.Id.edit_email_book);
			m_PhoneEditText = FindViewById<EditText> (Resource.Id.edit_phone_book);
			m_SendButton = FindViewById<Button> (Resource.Id.button_send_book);
			m_CancelButton = FindViewById<Button> (Resource.Id.button_cancel_book);

			// Must come after the FindViewById calls, because FillData writes into the header and
			// the edit fields.
			FillData();

			m_CancelButton.Click += (b, e) => Finish ();
			m_SendButton.Click += (b, e) => SendBooking ();
		}

		private void FillData()
		{
			// The header format string receives the advertiser name and then the item title as its
			// two arguments.
			m_HeaderTextView.Text = string.Format (GetString (Resource.String.wall_book_header), m_AdvertiserName, m_ItemTitle);
			SupportActionBar.Subtitle = m_ItemTitle;
			ShowSavedUserData ();
		}

		private bool Validate ()
		{
			// The validator is re-initialised on every pass with the incomplete-form message; the
			// four checks then run in order and IsValidate gives the combined result.
			m_FormValidator.Init(GetString (Resource.String.alert_incomplete_form));
			m_FormValidator.ValidateSinglelineTextfield (GetString (Resource.String.field_nickname_register), m_NameEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.field_nickname_register)));
			m_FormValidator.ValidateSinglelineTextfield (GetString (Resource.String.field_surname_register), m_SurnameEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.field_surname_register)));
			m_FormValidator.ValidateTelephoneNumberTextfield (GetString (Resource.String.field_telephone_connect), m_PhoneEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.field_telephone_connect)), GetString(Resource.String.alert_telephone_invalid));
			m_FormValidator.ValidateRequiredEmailTextfield (GetString (Resource.String.field_email_connect), m_EmailEditText.Text, GetString(Resource.String.alert_email_invalid));
			return m_FormValidator.IsValidate;
		}

		private void OnBookSuccess()
		{
			// Stored user details are updated only after the server has confirmed the booking.
			SaveUserDataOnDatabase ();

			string title = GetString (Resource.String.alert_book_title);
			string message = string.Format (GetString (Resource.String.alert_book_message), m_AdvertiserName);

			// Finish is the dialog's click handler, so the screen closes only once the user
			// dismisses the confirmation.
			ErrorDialog.ShowErrorAlertDialog(title, message, this, (object s, DialogClickEventArgs e) => Finish());
		}

		protected void OnValidateError()
		{
			ErrorDialog.ShowErrorAlertDialog (GetString (Resource.String.alert_attention), m_FormValidator.ErrorMessage, this);
		}

		private void SendBooking()
		{
			if (Validate ()) {
				ProgressHUD.Show (this, true);
				// The request runs on a background continuation; its result is handled inside
				// RunOnUiThread because views, the progress indicator and dialogs may only be
				// touched from the UI thread.
				m_DownloadTask = m_DownloadTask.ContinueWith ((System.Threading.Tasks.Task t) => {
					// The full name is the name and the surname joined by one space, so "Ada" and
					// "Lee" are sent as "Ada Lee".
					Core.SendWallReservationData _SendWallReservationData = new Core.SendWallReservationData(m_ItemId, m_NameEditText.Text + " " + m_SurnameEditText.Text, m_EmailEditText.Text, m_PhoneEditText.Text);
					Core.Parsed _Parsed = Core.FrontController.Instance._RestClientManager.SendWallReservation(_SendWallReservationData);
					RunOnUiThread ( () => {
						ProgressHUD.Hide(this);
						// A failed connection or INVALID_REQUEST opens the connection error screen;
						// any status other than SUCCESS shows the server error dialog.
						switch (_Parsed.Status)
						{
							case Core.Parsed.RequestStatus.CONNECTION_ERROR:
							case Core.Parsed.RequestStatus.INVALID_REQUEST:
								ConnectionErrorActivity.Show(this);
								break;
							case Core.Parsed.RequestStatus.SUCCESS:
								OnBookSuccess();
								break;
							default:
								ErrorDialog.ShowServerErrorDialog(this);
								break;
						}
					});
				});
			} else {
				OnValidateError ();
			}
		}

		private void SaveUserDataOnDatabase()
		{
			Core_2.InformationData _InformationData = new Core_2.InformationData();
			_InformationData.AddParam(Core_2.ParamsInfo.PK_CONFIG_NAME, m_NameEditText.Text);
			_InformationData.AddParam(Core_2.ParamsInfo.PK_CONFIG_SURNAME, m_SurnameEditText.Text);
			_InformationData.AddParam(Core_2.ParamsInfo.PK_CONFIG_TELEPHONE, m_PhoneEditText.Text);
			_InformationData.AddParam(Core_2.ParamsInfo.PK_CONFIG_EMAIL, m_EmailEditText.Text);
			// Issues the save as an asynchronous command; this method does not wait for it to
			// finish.
			Core_2.FrontController.Instance.Execute(Core_2.CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, _InformationData);
		}

		protected void ShowSavedUserData()
		{
			m_NameEditText.Text = Core_2.FrontController.Instance.Name;
			m_SurnameEditText.Text = Core_2.FrontController.Instance.Surname;
			m_UserAddress = Core_2.FrontController.Instance.Address;
			m_EmailEditText.Text = Core_2.FrontController.Instance.Email;
			m_PhoneEditText.Text = Core_2.FrontController.Instance.Telephone;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			// A non-null bundle means the activity is being recreated, so the values come from
			// saved state and InitUI is deferred to UIStarter.Restore's callback, which is handed
			// the current download task.
			if (bundle != null)
			{
				m_ItemId = bundle.GetInt (ITEM_ID_INTENT_KEY);
				m_AdvertiserName = bundle.GetString (ADV_NAME_INTENT_KEY);
				m_ItemTitle = bundle.GetString (ITEM_TITLE_INTENT_KEY);
				UIStarter t_UiStarter = new UIStarter (this, m_DownloadTask);
				t_UiStarter.Restore (new EventHandler ((object s, EventArgs e) => InitUI ()));
			} else {
				// When the launching Intent has no item id, it defaults to 0.
				m_ItemId = Intent.GetIntExtra (ITEM_ID_INTENT_KEY, 0);
				m_AdvertiserName = Intent.GetStringExtra (ADV_NAME_INTENT_KEY);
				m_ItemTitle = Intent.GetStringExtra (ITEM_TITLE_INTENT_KEY);
				InitUI ();
			}

		}

		protected override void OnPause()
		{
			// Removes the progress indicator when the screen is paused, so it does not remain on
			// screen while a send is still pending.
			ProgressHUD.Hide (this);
			base.OnPause ();
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The Up arrow enabled in InitUI closes the screen in the same way as Cancel.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}
	}
}

/*
 * Fills a form with the wall's categories and the contacts stored in the profile, checks it when
 * Send is tapped, and packs the fields into a SendWallItemData with the picture as Base64 and the
 * position as invariant-culture text. The send runs off the UI thread, chained on m_DownloadTask,
 * while a progress HUD covers the screen, and its outcome is shown back on the UI thread.
 * Permission and activity results are passed on to the image picker, which holds the chosen
 * picture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Core;

namespace QuaroTix
{
	/// <summary>
	/// Publishes a new item on the noticeboard: the item, its category and picture, and the
	/// advertiser's contacts, sent with WallManager.SendNewItem at the user's position. The
	/// categories are the wall's own, without the all-categories entry.
	/// </summary>
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class WallNewItemActivity : AppCompatActivity
	{
		public static readonly string FROM_BULKY_INTENT_KEY = "wallNewFromBulkyKey";

		/// <summary>
		/// Starts completed so the first send runs at once; each send is chained onto the last, so
		/// two taps on Send run one after the other rather than side by side.
		/// </summary>
		private System.Threading.Tasks.Task m_DownloadTask = System.Threading.Tasks.Task.CompletedTask;
		/// <summary>
		/// Kept for the activity's life; Validate calls Init on it before each round of checks, and
		/// SendItem shows its ErrorMessage when a check fails.
		/// </summary>
		private Core.FormValidator m_FormValidator = new Core.FormValidator(Core.Config.MAX_TEXT_LENGTH, Core.Config.MAX_DESCRIPTIONS_LENGTH);
		private ImagePickerUIHelper m_ImagePicker;
		/// <summary>
		/// Holds the spinner's rows in the same order, so a spinner position indexes this list
		/// directly.
		/// </summary>
		private List<FormAnswer> m_Categories;

		private EditText m_TitleEditText;
		private EditText m_DescriptionEditText;
		private Spinner m_CategorySpinner;
		private EditText m_NameEditText;
		private EditText m_SurnameEditText;
		private EditText m_PhoneEditText;
		private EditText m_EmailEditText;
		private EditText m_AddressEditText;
		private EditText m_CityEditText;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.WallNewItem);
			SupportActionBar.SetTitle(Resource.String.wall_new_item);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			m_TitleEditText = FindViewById<EditText>(Resource.Id.wallNew_tTitle);
			m_DescriptionEditText = FindViewById<EditText>(Resource.Id.wallNew_tDescription);
			m_CategorySpinner = FindViewById<Spinner>(Resource.Id.wallNew_sCategory);
			m_NameEditText = FindViewById<EditText>(Resource.Id.wallNew_tName);
			m_SurnameEditText = FindViewById<EditText>(Resource.Id.wallNew_tSurname);
			m_PhoneEditText = FindViewById<EditText>(Resource.Id.wallNew_tPhone);
			m_EmailEditText = FindViewById<EditText>(Resource.Id.wallNew_tEmail);
			m_AddressEditText = FindViewById<EditText>(Resource.Id.wallNew_tAddress);
			m_CityEditText = FindViewById<EditText>(Resource.Id.wallNew_tCity);

			// The filtered list also feeds the spinner, so both share one order: if the wall has
			// categories all, A and B, spinner position 1 is B.
			m_Categories = FrontController.Instance.m_WallManager.Categories.Where(c => c.Id != WallManager.ALL_CATEGORY_ID).ToList();
			m_CategorySpinner.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, m_Categories.Select(c => c.Answer).ToList());

			// The same picker id comes back as the request code in OnRequestPermissionsResult.
			m_ImagePicker = new ImagePickerUIHelper(this, FragmentManager, Core.Config.IMAGE_PICKER_WALL_NEW, Core.Config.IMAGE_PICKER_WALL_NEW);
			m_ImagePicker.OnCreateActivity();

			// Contacts start from the stored profile and may be edited; only name, phone and email
			// are checked later.
			m_NameEditText.Text = Core_2.FrontController.Instance.Name;
			m_SurnameEditText.Text = Core_2.FrontController.Instance.Surname;
			m_PhoneEditText.Text = Core_2.FrontController.Instance.Telephone;
			m_EmailEditText.Text = Core_2.FrontController.Instance.Email;
			m_AddressEditText.Text = Core_2.FrontController.Instance.Address;
			m_CityEditText.Text = Core_2.FrontController.Instance.TownName;

			FindViewById<Button>(Resource.Id.wallNew_bSend).Click += (s, e) => SendItem();
		}

		private bool Validate()
		{
			m_FormValidator.Init(GetString(Resource.String.alert_incomplete_form));
			m_FormValidator.ValidateSinglelineTextfield(GetString(Resource.String.wall_new_title), m_TitleEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.wall_new_title)));
			m_FormValidator.ValidateMultilineTextfield(GetString(Resource.String.wall_new_des), m_DescriptionEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.wall_new_des)));
			m_FormValidator.ValidateSinglelineTextfield(GetString(Resource.String.field_nickname_register), m_NameEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.field_nickname_register)));
			m_FormValidator.ValidateTelephoneNumberTextfield(GetString(Resource.String.field_telephone_connect), m_PhoneEditText.Text, string.Format(GetString(Resource.String.alert_field_invalid), GetString(Resource.String.field_telephone_connect)), GetString(Resource.String.alert_telephone_invalid));
			m_FormValidator.ValidateRequiredEmailTextfield(GetString(Resource.String.field_email_connect), m_EmailEditText.Text, GetString(Resource.String.alert_email_invalid));
			// Besides the field checks, at least one category must exist, so SendItem has a
			// category to index.
			return m_FormValidator.IsValidate && m_Categories.Count > 0;
		}

		private void SendItem()
		{
			if (!Validate())
			{
				ErrorDialog.ShowErrorAlertDialog(GetString(Resource.String.alert_attention), m_FormValidator.ErrorMessage, this);
				return;
			}

			// All widget texts are read here on the UI thread, and the background task only gets
			// this finished object. Position uses invariant culture, so a latitude of 45.07 is
			// sent as 45.07, not as 45,07 under a comma-decimal locale.
			SendWallItemData data = new SendWallItemData()
			{
				title = m_TitleEditText.Text,
				description = m_DescriptionEditText.Text,
				idCategory = m_Categories[m_CategorySpinner.SelectedItemPosition].Id,
				name = m_NameEditText.Text,
				surname = m_SurnameEditText.Text,
				tel = m_PhoneEditText.Text,
				email = m_EmailEditText.Text,
				address = m_AddressEditText.Text,
				city = m_CityEditText.Text,
				picture = m_ImagePicker.ConvertImageToBase64(),
				latitude = Core_2.FrontController.Instance.Latitude.ToString(CultureInfo.InvariantCulture),
				longitude = Core_2.FrontController.Instance.Longitude.ToString(CultureInfo.InvariantCulture)
			};

			// Shown before the task starts and hidden only in its UI-thread callback.
			ProgressHUD.Show(this, true);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				// A blocking call on the background thread; its Parsed status decides the outcome.
				Parsed parsed = FrontController.Instance.m_WallManager.SendNewItem(data);
				RunOnUiThread(() =>
				{
					ProgressHUD.Hide(this);
					// Any status other than SUCCESS gets the generic server error, not a message
					// from the reply.
					if (parsed.Status == Parsed.RequestStatus.SUCCESS)
						OnSendSuccess();
					else
						ErrorDialog.ShowServerErrorDialog(this);
				});
			});
		}

		/// <summary>
		/// Offers to publish another item (the form is emptied) or to go back.
		/// </summary>
		private void OnSendSuccess()
		{
			// Another clears the title, description and picture but keeps the chosen category and
			// contacts for the next item; back closes the screen.
			ConfirmDialog.ShowConfirmAlertDialog(this, GetString(Resource.String.wall_new_dialog_title), GetString(Resource.String.wall_new_dialog_message),
				GetString(Resource.String.wall_new_dialog_another), GetString(Resource.String.wall_new_dialog_back),
				(s, e) =>
				{
					m_TitleEditText.Text = "";
					m_DescriptionEditText.Text = "";
					m_ImagePicker.ResetImagePicker();
				},
				(s, e) => Finish());
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			// The options dialog reopens only if every permission was granted; All is also true
			// for an empty grantResults array.
			if (requestCode == Core.Config.IMAGE_PICKER_WALL_NEW && grantResults.All(r => r == Android.Content.PM.Permission.Granted))
				m_ImagePicker.OpenImagePickerOptionsDialog();
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// The picker gets the result before its OnRestart runs.
			m_ImagePicker.OnActivityResult(requestCode, resultCode, data);
			m_ImagePicker.OnRestart();
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Home is the up arrow enabled in OnCreate; it closes the screen instead of navigating
			// to a parent.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}
	}
}

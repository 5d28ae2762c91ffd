/*
 * Base fragment for contact forms. Derived fragments call the Setup methods from OnCreateView to
 * bind the header, user data, description, type picker, privacy footer and submit button, and they
 * supply SendRequestAsync. Submit runs Validate, which feeds each bound field into one shared
 * FormValidator, asks for confirmation, then hands off to SendRequestAsync. OnSuccess bumps a
 * static update counter, clears the per-request fields and shows a success message. Background
 * work is serialized through m_DownloadTask, a task chain that LoadDynamicStringsAsync and derived
 * requests extend with ContinueWith, and results come back to the UI thread only after checking
 * that the fragment is still attached.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaroTix;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Util;
using Core;
using Core_2;
using FrontController = Core_2.FrontController;

namespace QuaroTix
{
	public abstract class AbstractFormFragment : AndroidX.Fragment.App.Fragment
	{
		/// <summary>
		/// Starts as a no-op task so the first ContinueWith has something to chain onto. Every
		/// later request is appended, so background calls run one after another. Default
		/// ContinueWith options are used, so a continuation still runs after the previous one
		/// faulted.
		/// </summary>
		protected Task m_DownloadTask = Task.Factory.StartNew(() => { });

		protected EditText m_NameEditText;
		protected EditText m_SurnameEditText;
		protected EditText m_PhoneEditText;
		protected EditText m_EmailEditText;
		
		protected EditText m_DescriptionEditText;
		private TimePickerDialog m_TimePickerDialog;

		protected LinearLayout m_llButtonAddress;

		protected CheckBox m_PrivacyCheckBox;

		private TextView m_TypeValueTextview;
		private Android.App.AlertDialog.Builder m_TypeDialogBuilder;
		protected List<FormAnswer> m_Typelist { get; set; }
		/// <summary>
		/// -1 means no choice yet. ShowTypeDialog turns it into 0 before opening, so the first item
		/// is preselected, and ResetValues sets it back to -1.
		/// </summary>
		protected int m_TypeIndexSelected = -1; 

		protected FormAnswer m_TypeSelected;

		/// <summary>
		/// When false, Validate and ResetValues dereference m_DescriptionEditText, so
		/// SetupDescriptionView must have bound it.
		/// </summary>
		protected bool m_DescriptionElementHidden;
		protected bool m_AddressElementHidden;
		protected bool m_ContactTimeElementElementHidden;

		protected bool m_DataLoaded;
		protected bool m_bAddressTextOpenMap;

		protected FormValidator m_FormValidator;

		protected int m_MaxPruning = Config.MAX_PRUNING;
		protected int m_MaxFascine = Config.MAX_FASCINE;

		/// <summary>
		/// Static, so it is shared by every form fragment in the process. OnSuccess increments it
		/// and ShowSavedUserData returns its current value.
		/// </summary>
		private static int m_LastUserUpdateCode = 0;

		protected TextView m_PrivacyTextView;
		/// <summary>
		/// Forwards a tap on the linked span to the Click delegate and does nothing when no handler
		/// is attached.
		/// </summary>
		private class MyClickableSpan : Android.Text.Style.ClickableSpan
		{
			public Action<View> Click;
			public override void OnClick(View widget)
			{
				if (Click != null)
					Click(widget);
			}
		}

		public AbstractFormFragment()
		{
			// The length limits come from Core.Config and apply to every later validation run by
			// this fragment.
			m_FormValidator = new FormValidator(Core.Config.MAX_TEXT_LENGTH, Core.Config.MAX_DESCRIPTIONS_LENGTH);
		}

		/// <summary>
		/// Title and subtitle here are string resource ids. The string overload below takes literal
		/// text and is used when dynamic strings arrive.
		/// </summary>
		protected void SetupAbstractForm(View i_RootView, int i_title, int i_Subtitle)
		{
			SetupHeader(i_RootView, i_title, i_Subtitle);
			SetupFooter(i_RootView);
		}


		private void SetupHeader(View i_RootView, int i_title, int i_Subtitle)
		{
			i_RootView.FindViewById<TextView>(Resource.Id.HeaderTitle).SetText(i_title);
			i_RootView.FindViewById<TextView>(Resource.Id.HeaderSubtitle).SetText(i_Subtitle);
		}


		private void SetupFooter(View i_RootView)
		{
			// Either view may be missing from a layout, which is why the footer and validation
			// code check both for null before use.
			this.m_PrivacyCheckBox = i_RootView.FindViewById<CheckBox>(Resource.Id.CheckBox_Privacy);
			this.m_PrivacyTextView = i_RootView.FindViewById<TextView>(Resource.Id.PrivacyTextView);
			this.BuildCheckTextView();
		}

		protected void SetupAbstractForm(View i_RootView, string i_title, string i_Subtitle)
		{
			SetupHeader(i_RootView, i_title, i_Subtitle);
			SetupFooter(i_RootView);
		}

		private void SetupHeader(View i_RootView, string i_title, string i_Subtitle)
		{
			i_RootView.FindViewById<TextView>(Resource.Id.HeaderTitle).Text = i_title;
			i_RootView.FindViewById<TextView>(Resource.Id.HeaderSubtitle).Text = i_Subtitle;
		}

		protected void SetupUserDataView(View i_RootView)
		{
			m_NameEditText = i_RootView.FindViewById<EditText>(Resource.Id.EditText_name);
			m_SurnameEditText = i_RootView.FindViewById<EditText>(Resource.Id.EditText_Surname);
			m_PhoneEditText = i_RootView.FindViewById<EditText>(Resource.Id.EditText_Phone);
			m_EmailEditText = i_RootView.FindViewById<EditText>(Resource.Id.EditText_Email);
			// Phone and email are pre-filled from the device. ShowSavedUserData overwrites them if
			// it is called afterwards.
			m_PhoneEditText.Text = DeviceInfo.MyPhoneNumer(this.Activity);
			m_EmailEditText.Text = DeviceInfo.MyEmail(this.Activity.BaseContext);
		}

		
		protected virtual void SetupTimeAddressView(View i_RootView)
		{}

		/// <summary>
		/// Hides all four contact-time widgets, so any layout used with this must contain every one
		/// of those ids.
		/// </summary>
		protected virtual void SetupAddressOnlyView(View i_RootView)
		{
			i_RootView.FindViewById<EditText>(Resource.Id.EditText_ContactTime).Visibility = ViewStates.Gone;
			i_RootView.FindViewById<TextView>(Resource.Id.TextView_ContactTimeTitle).Visibility = ViewStates.Gone;
			i_RootView.FindViewById<TextView>(Resource.Id.TextView_ContactTimeNote).Visibility = ViewStates.Gone;
			i_RootView.FindViewById<View>(Resource.Id.LinearLayout_buttonContactTime).Visibility = ViewStates.Gone;
		}


		protected void SetupDescriptionView(View i_RootView)
		{
			m_DescriptionEditText = i_RootView.FindViewById<EditText>(Resource.Id.EditText_Description);
		}

		private void ShowTimePicker()
		{
			if (m_TimePickerDialog == null) //SINGLETON
			{
				m_TimePickerDialog = new TimePickerDialog(this.Activity, OnTimeSet, 0, 0, true);
			}
			m_TimePickerDialog.Show();
		}

		private void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
		{
		}

		/// <summary>
		/// The dialog opened from the button is titled with i_Placeholder. The value TextView shows
		/// that placeholder until OnTypeSet replaces it with the chosen answer.
		/// </summary>
		protected void SetupTypeListView(View i_RootView,int i_Title, int i_Placeholder)
		{
			LinearLayout llButtonType = i_RootView.FindViewById<LinearLayout>(Resource.Id.LinearLayout_buttonTypeVolume);
			TextView Type_TypeTextview = i_RootView.FindViewById<TextView>(Resource.Id.TextView_type);

			m_TypeValueTextview = i_RootView.FindViewById<TextView>(Resource.Id.TextView_volumeValue);
			m_TypeValueTextview.SetText(i_Placeholder);
			Type_TypeTextview.SetText(i_Title);

			llButtonType.Click += (o, e) =>
			{
				ShowTypeDialog(i_Placeholder);
			};
		}

		private void ShowTypeDialog(int i_Title)
		{
			// A null or empty m_Typelist is treated as a server failure, so the dialog never opens
			// with nothing to choose.
			if (m_Typelist==null || m_Typelist.Count==0)
			{
				ErrorDialog.ShowServerErrorDialog(this.Activity);
				return;
			}

			if (m_TypeIndexSelected==-1)
			{
				m_TypeIndexSelected = 0;//default value
			}

			m_TypeDialogBuilder = new Android.App.AlertDialog.Builder(this.Activity);
			m_TypeDialogBuilder.SetTitle(i_Title);
			// Tapping a row only records e.Which. The choice reaches m_TypeSelected and the label
			// only when the accept button runs OnTypeSet.
			m_TypeDialogBuilder.SetSingleChoiceItems(new TypeListAdapter(this.Activity, m_Typelist,TypeListAdapter.FORM_ANSWER_CEL_TYPE.THIN), m_TypeIndexSelected, (s, e) =>
			{
				m_TypeIndexSelected = e.Which;
			});
			m_TypeDialogBuilder.SetPositiveButton(Resource.String.dialog_accept, (s, e) =>
			{
				OnTypeSet();
			});
			m_TypeDialogBuilder.Show();
		}

		private void OnTypeSet()
		{
			// Example: with three answers and the second row tapped, m_TypeIndexSelected is 1, and
			// m_Typelist[1].Answer becomes the displayed value.
			m_TypeSelected = m_Typelist[m_TypeIndexSelected];
			m_TypeValueTextview.Text = m_TypeSelected.Answer;
		}

		protected void SetupSubmitButton(View i_RootView)
		{
			Button Submit_button = i_RootView.FindViewById<Button>(Resource.Id.Submit_button);

			Submit_button.Click += (o, e) =>
			{	
				this.Submit();
			};
		}

		private void Submit()
		{
			// Confirmation is offered only for a valid form. Otherwise the validator's accumulated
			// message is shown and nothing is sent.
			if (this.Validate())
			{
				ConfirmDialog.ShowSignupAlertDialog(this.Activity, Resource.String.dialog_title_confirm, Resource.String.dialog_message_confirm, (s, e) =>
					{
						SendRequestAsync();
					});
			}
			else
			{
				ShowErrorMessage();
			}
		}

		public virtual void OnSuccess()
		{
			// Increments the shared update counter, then clears the per-request fields. Name,
			// surname, phone and email are left as typed.
			SaveUserDataOnDatabase();
			ResetValues();
			ProgressHUD.ShowSuccess(this.Activity, GetString(Resource.String.compost_STRINGS_SEND_OK));
		}

		public virtual void ResetValues()
		{
			if (!m_DescriptionElementHidden)
			{
				m_DescriptionEditText.Text = string.Empty;
				m_DescriptionEditText.ClearFocus();
			}

			// Returning to -1 makes the next type dialog preselect the first item again.
			m_TypeIndexSelected = -1;
			if (m_PrivacyCheckBox != null)
				m_PrivacyCheckBox.Checked = false;
		}

		private void SaveUserDataOnDatabase()
		{
			m_LastUserUpdateCode++;
		}

		/// <summary>
		/// The incoming value is discarded. The method fills the four user fields from
		/// FrontController.Instance and returns the shared counter, which callers keep as their own
		/// update code. SetupUserDataView must run first, because all four EditTexts are
		/// dereferenced.
		/// </summary>
		protected int ShowSavedUserData(int i_CurrentUserUpdateCode)
		{
			m_NameEditText.Text = FrontController.Instance.Name;
			m_SurnameEditText.Text = FrontController.Instance.Surname;
			m_PhoneEditText.Text = FrontController.Instance.Telephone;
			m_EmailEditText.Text = FrontController.Instance.Email;
			i_CurrentUserUpdateCode = m_LastUserUpdateCode;
			return i_CurrentUserUpdateCode;
			
		}

		protected void ShowErrorMessage()
		{
			ErrorDialog.ShowErrorAlertDialog(GetString(Resource.String.HEADER_VALIDATION_ERROR), m_FormValidator.ErrorMessage, this.Activity);
		}

		public virtual bool Validate()
		{
			// Init receives the header text at the start of each run. Each check below reports to
			// the same validator, and IsValidate is read only after all of them have run.
			m_FormValidator.Init(GetString(Resource.String.VALIDATION_HEADER));
			// A field is checked only when its view was bound, so a form without that field skips
			// its rule.
			if (m_NameEditText != null)
			{
				m_FormValidator.ValidateSinglelineTextfield(GetString(Resource.String.compost_STRINGS_NAME), m_NameEditText.Text, string.Format(GetString(Resource.String.compost_VALIDATION_MANDATORY), GetString(Resource.String.compost_STRINGS_NAME)));
			}
			if (m_SurnameEditText != null)
			{
				m_FormValidator.ValidateSinglelineTextfield(GetString(Resource.String.compost_STRINGS_SURNAME), m_SurnameEditText.Text, string.Format(GetString(Resource.String.compost_VALIDATION_MANDATORY), GetString(Resource.String.compost_STRINGS_SURNAME)));
			}
			if (m_PhoneEditText != null)
			{
				m_FormValidator.ValidateTelephoneNumberTextfield(GetString(Resource.String.compost_STRINGS_PHONE), m_PhoneEditText.Text, string.Format(GetString(Resource.String.compost_VALIDATION_MANDATORY), GetString(Resource.String.compost_STRINGS_PHONE)), GetString(Resource.String.VALIDATION_PHONE_WRONG_FORMAT));
			}
			if (m_EmailEditText != null)
			{
				m_FormValidator.ValidateEmailTextfield(GetString(Resource.String.compost_STRINGS_EMAIL), m_EmailEditText.Text, GetString(Resource.String.VALIDATION_EMAIL_WRONG_FORMAT));
			}
			if (!m_DescriptionElementHidden)
			{
				m_FormValidator.ValidateMultilineTextfield(GetString(Resource.String.STRINGS_DESCRIPTION), m_DescriptionEditText.Text, string.Format(GetString(Resource.String.compost_VALIDATION_MANDATORY), GetString(Resource.String.STRINGS_DESCRIPTION)));
			}
			// A bound but unchecked privacy box adds an error, while a form without the box passes
			// this step.
			if (m_PrivacyCheckBox != null && !m_PrivacyCheckBox.Checked)
			{
				m_FormValidator.AddRegexError(GetString(Resource.String.privacy_ERROR));
			}
			return m_FormValidator.IsValidate;
		}
		public abstract void SendRequestAsync();

		/// <summary>
		/// SetSpan end offsets are exclusive, so the link, bold and colour spans cover characters
		/// 11 through 35 of the acceptance text. That resource string must therefore be at least 36
		/// characters long.
		/// </summary>
		private void BuildCheckTextView()
		{
			Android.Text.SpannableStringBuilder spanTxt = new Android.Text.SpannableStringBuilder(GetString(Resource.String.SettingsAbout_BOX_ACCEPT_privacy));
			int indexSpam1 = 11;
			int indexSpam2 = 36;
			if (FrontController.Instance.Language == "en_UK")
			{
				indexSpam1 = 11;
				indexSpam2 = 36;
			}
			MyClickableSpan clickableTerms = new MyClickableSpan();
			clickableTerms.Click += (v) =>
			{
				OpenTermsAndConditionsActivity();
			};

			spanTxt.SetSpan(clickableTerms, indexSpam1, indexSpam2, Android.Text.SpanTypes.ExclusiveExclusive);

			Android.Text.Style.StyleSpan boldSpan = new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold);
			// Reads the colour through Activity, so this needs the fragment to be attached when
			// the footer is set up.
			Android.Text.Style.ForegroundColorSpan colorSpan = new Android.Text.Style.ForegroundColorSpan(((Android.Content.Context)Activity).Resources.GetColor(Resource.Color.quanefenblue));
			spanTxt.SetSpan(boldSpan, indexSpam1, indexSpam2, Android.Text.SpanTypes.InclusiveInclusive);
			spanTxt.SetSpan(colorSpan, indexSpam1, indexSpam2, Android.Text.SpanTypes.InclusiveInclusive);
			if (m_PrivacyTextView != null)
			{
				m_PrivacyTextView.TextFormatted = spanTxt;
				// LinkMovementMethod is what makes the TextView deliver taps to the ClickableSpan.
				m_PrivacyTextView.MovementMethod = new Android.Text.Method.LinkMovementMethod();
			}
		}
		private void OpenTermsAndConditionsActivity()
		{
			Intent intent = new Intent(this.Activity, typeof(WebViewFragmentActivity));
			intent.PutExtra(WebViewFragmentActivity.TYPE_INTENT_KEY, 0);
			StartActivity(intent);
		}

		#region SAVE_DATA

		/// <summary>
		/// Packs whichever user fields are bound into an InformationData and passes it to
		/// FrontController under the fill-user-config command.
		/// </summary>
		protected void SaveFormsDateOnDisk()
		{
			InformationData data = new InformationData();
			if (m_NameEditText != null)
			{
				data.AddParam(ParamsInfo.PK_CONFIG_NAME, m_NameEditText.Text);
			}
			if (m_SurnameEditText != null)
			{
				data.AddParam(ParamsInfo.PK_CONFIG_SURNAME, m_SurnameEditText.Text);
			}
			if (m_PhoneEditText != null)
			{
				data.AddParam(ParamsInfo.PK_CONFIG_TELEPHONE, m_PhoneEditText.Text);
			}
			if (m_EmailEditText != null)
			{
				data.AddParam(ParamsInfo.PK_CONFIG_EMAIL, m_EmailEditText.Text);
			}

			FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_FILLUSERCONFIG, data);
		}
		
		#endregion



		
		


		/// <summary>
		/// Shows a progress HUD, then, on the task chain, requests the title and message strings
		/// plus the two optional limit strings. The result is applied on the UI thread.
		/// </summary>
		protected void LoadDynamicStringsAsync(View iRootView, string iTitleKey, string iMessageKey, string iMaxPruningKey = null, string iMaxFascineKey = null)
		{
			ProgressHUD.Show(this.Activity, true);
			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				// The two limit keys are added independently, but the limits are applied below
				// only when both keys were passed.
				List<string> keyList = new List<string>();
				keyList.Add(iTitleKey);
				keyList.Add(iMessageKey);
				if (iMaxPruningKey != null)
				{
					keyList.Add(iMaxPruningKey);
				}
				if (iMaxFascineKey != null)
				{
					keyList.Add(iMaxFascineKey);
				}

				InformationData data = new InformationData();
				data.AddParam(ParamsInfo.PK_STRINGS_KEY_LIST, keyList);

				DynamicStringsResponseResult result = (DynamicStringsResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETDYNAMICSTRING, data);

				// Activity is null once the fragment is detached. It is checked here and again
				// inside the UI callback, because the fragment can detach between posting and
				// running.
				var activity = Activity;
				if (activity == null)
					return;
				activity.RunOnUiThread(() =>
				{
					if (Activity == null)
						return;
					if (result.Status == ResponseResult.RESPONDSTATUS.RS_SUCCESS)
					{
						string iTitle = "";
						string iMessage = "";
						if (result.data.DynamicStrings.ContainsKey(iTitleKey))
						{
							iTitle = result.data.DynamicStrings[iTitleKey];
						}
						if (result.data.DynamicStrings.ContainsKey(iMessageKey))
						{
							iMessage = result.data.DynamicStrings[iMessageKey];
						}
						// The header is replaced only when both strings came back non-empty.
						// Otherwise whatever the caller set earlier stays.
						if (!string.IsNullOrEmpty(iTitle) && !string.IsNullOrEmpty(iMessage))
						{
							SetupAbstractForm(iRootView, iTitle, iMessage);
						}
						if (iMaxPruningKey != null && iMaxFascineKey != null)
						{
							if (result.data.DynamicStrings.ContainsKey(iMaxPruningKey) && result.data.DynamicStrings.ContainsKey(iMaxFascineKey))
							{
								int maxPruning = 0;
								// Each limit is parsed on its own. Example with "12" and "x":
								// m_MaxPruning becomes 12, while m_MaxFascine keeps its previous
								// value, initially Config.MAX_FASCINE.
								if (int.TryParse(result.data.DynamicStrings[iMaxPruningKey], out maxPruning))
								{
									m_MaxPruning = maxPruning;
								}
								int maxFascine = 0;
								if (int.TryParse(result.data.DynamicStrings[iMaxFascineKey], out maxFascine))
								{
									m_MaxFascine = maxFascine;
								}

								// The help text is rewritten only when both limit keys were
								// returned, and it shows the limits as they stand after parsing.
								iRootView.FindViewById<TextView>(Resource.Id.GreenWasteForm_ItemDescriptionText).Text = string.Format(GetString(Resource.String.general_STRINGS_DESCRIPTION_CHECK), m_MaxPruning, m_MaxFascine);
							}
						}
					}
					else
					{
						// Accepting the error dialog calls this method again with the same
						// arguments, which shows the HUD again and appends a fresh request to the
						// chain.
						this.Activity.RunOnUiThread(() =>
						{
							var alert = new Android.App.AlertDialog.Builder(this.Activity);
							alert.SetTitle(Resource.String.frontController_strings_error);
							alert.SetPositiveButton(Resource.String.dialog_accept, (s, e) =>
							{
								LoadDynamicStringsAsync(iRootView, iTitleKey, iMessageKey, iMaxPruningKey, iMaxFascineKey);
							});
							alert.Show();
						});
					}
					// Reached on both the success and the failure path, so the HUD opened at the
					// start is always dismissed once the reply is handled.
					ProgressHUD.Hide(this.Activity);
				});
			});
		}

		/// <summary>
		/// Sets per-view defaults and keeps the soft keyboard hidden when the form opens. The base
		/// call supplies no layout, so derived fragments call this for its side effects and inflate
		/// their own view.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			//init
			
			m_bAddressTextOpenMap = true;
			this.Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
		}

	}
}

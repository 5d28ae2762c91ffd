/*
 * Compost request form built on AbstractFormFragment. OnCreateView binds the user-data,
 * description and submit views. SendRequestAsync posts the entered data through the REST client on
 * the shared task chain, then routes the reply to a connection-error screen, OnSuccess or a
 * server-error dialog.
 */
using System;
using QuaroTix;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Core;
using Core_2;
using FrontController = Core_2.FrontController;

namespace QuaroTix
{
	public class CompostRequestFragment : AbstractFormFragment
	{
		/// <summary>
		/// Stays -1 until OnCreateView stores the shared update counter returned by
		/// ShowSavedUserData.
		/// </summary>
		private int m_CurrentUserUpdateCode = -1;
		private ScrollView m_ScrollView;

		public override void SendRequestAsync()
		{
			ProgressHUD.Show(this.Activity, true);

			// Reads all five EditTexts directly, so OnCreateView must have bound them before
			// Submit can reach here.
			SendCompostRequestData data = new SendCompostRequestData(){
				name = m_NameEditText.Text, 
				surname = m_SurnameEditText.Text,
				tel = m_PhoneEditText.Text,
				email = m_EmailEditText.Text,
				description = m_DescriptionEditText.Text};

			// The user id is sent only for a logged-in user.
			if (FrontController.Instance.IsUserLoggedInQuanefen())
			{
				data.isLoggedIn = true;
				data.wintarifUserId = FrontController.Instance.UserID;
			}
			else
			{
				data.isLoggedIn = false;
			}

			m_DownloadTask = m_DownloadTask.ContinueWith(t =>
			{
				
				Parsed result = Core.FrontController.Instance._RestClientManager.SendCompostRequest(data);

				// Skips the UI update if the fragment was detached while the request was running.
				var activity = Activity;
				if (activity == null)
					return;
				activity.RunOnUiThread(() =>
				{
					if (Activity == null)
						return;
					ProgressHUD.Hide(this.Activity);
					switch (result.Status)
					{
						case Parsed.RequestStatus.TIMEOUTERROR:
							{
								ConnectionErrorActivity.Show(this.Activity);
								break;
							}
						case Parsed.RequestStatus.SUCCESS:
							{
								OnSuccess();
								break;
							}
						default:
							{
								ErrorDialog.ShowServerErrorDialog(this.Activity);
								break;
							}
					}
				});
			});
		}

		public override void OnSuccess()
		{
			// Scrolls back to the header before the base class clears the fields and shows the
			// success message.
			m_ScrollView.FullScroll(FocusSearchDirection.Up);
			base.OnSuccess();
		}

		protected override void SetupTimeAddressView(View i_RootView)
		{}

		public override void OnResume()
		{
			base.OnResume();
			if (AnalyticsStaticConfig.COMPOST_REQUEST_ENABLED) 
			{
				GoogleAnalyticsService.Instance.Track_App_Page(Activity, AnalyticsStaticConfig.COMPOST_REQUEST);
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View rootView = inflater.Inflate(Resource.Layout.CompostForm_CompostRequestFragment, container, false);
			m_ScrollView = rootView.FindViewById<ScrollView>(Resource.Id.compostForm_ScrollView);

			SetupAbstractForm(rootView, Resource.String.compost_STRINGS_TITLE, Resource.String.compost_STRINGS_SUBTITLE);
			SetupUserDataView(rootView);
			SetupTimeAddressView(rootView);
			SetupDescriptionView(rootView);
			SetupSubmitButton(rootView);
			this.m_AddressElementHidden = true;

			// Runs after SetupUserDataView, so the saved values replace the device-derived phone
			// and email.
			m_CurrentUserUpdateCode = ShowSavedUserData(m_CurrentUserUpdateCode);

			// The header is blanked until LoadDynamicStringsAsync receives both a non-empty title
			// and a non-empty message.
			SetupAbstractForm(rootView, "", "");
			LoadDynamicStringsAsync(rootView, (ParamsInfo.PK_STRINGS_COMPOST_REQUEST_TITLE), (ParamsInfo.PK_STRINGS_COMPOST_REQUEST_MESSAGE));
		
			return rootView;
		}

	}
}

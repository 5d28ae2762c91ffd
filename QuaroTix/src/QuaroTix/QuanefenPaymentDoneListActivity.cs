/*
 * Lists the user's invoices, either paid or partially paid, depending on the pay type passed in
 * the launching intent. That pay type picks the title, the analytics page, the adapter mode and a
 * request parameter. A user who is not logged in is first sent to the login activity, and the list
 * starts only after an Ok result. Page loads and PDF lookups share one chained background task, so
 * they run in call order, and their results are applied on the UI thread.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using Com.Nostra13.Universalimageloader.Core;
using Core_2;
using Java.Util;
using QuaroTix;
using System.Threading.Tasks;

namespace QuaroTix
{
	[Activity(Label = "@string/app_name", Theme = "@style/Theme.QuanefenTheme", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]
	public class QuanefenPaymentDoneListActivity : QuanefenGenericListActivity<PaymentInformation>
	{
		Task m_tTask;
		/// <summary>
		/// Identifies the login activity's result in OnActivityResult.
		/// </summary>
		private int m_RequestCode = 2010;

		string m_sPaymentType;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (savedInstanceState != null)
			{
				AppActivityRestoreManager.InitApp(this, savedInstanceState);
			}

			// Any value other than the partial constant, including a missing extra, is treated as
			// the paid list.
			m_sPaymentType = Intent.GetStringExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE);

			if (m_sPaymentType == ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL)
			{
				SupportActionBar.Title = Resources.GetString(Resource.String.PaymentListPartial);
			}
			else {
				SupportActionBar.Title = Resources.GetString(Resource.String.PaymentListDone);
			}
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// An empty starting task that later page loads and PDF requests chain onto with
			// ContinueWith.
			m_tTask = Task.Factory.StartNew(delegate
			{
			});

			if (FrontController.Instance.IsUserLoggedInQuanefen())
			{
				CheckContractMustSelect();
			}
			else {
				Intent i = new Intent(this, typeof(QuanefenActivity));
				i.PutExtra(ParamsInfo.PK_MUSTLOGIN, true);
				StartActivityForResult(i, m_RequestCode);
			}
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// Results for other request codes only reach the base class.
			if (requestCode == m_RequestCode)
			{
				if (resultCode == Result.Ok)
				{
					CheckContractMustSelect();
				}
				else {
					// Any non-Ok result, such as backing out of login, closes this list.
					Finish();
				}
			}
		}

		/// <summary>
		/// Asks the server for the PDF address of invoice iID and opens it with whatever app
		/// handles application/pdf. Because it queues on the same task as page loads, it waits for
		/// any pending page to finish first.
		/// </summary>
		public void OpenPDFFromID(string iID)
		{
			AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.loadingInformation), MaskType.Black);
			// Api Thread
			m_tTask = m_tTask.ContinueWith(delegate
			{
				InformationData iData = new InformationData();
				iData.AddParam(ParamsInfo.PK_PDF_ID, iID);
				PaymentPdfResponseResult aResult = (PaymentPdfResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTPDF, iData);

				RunOnUiThread(() =>
				{
					AndHUD.Shared.Dismiss(this);
					switch (aResult.Status)
					{
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							Android.Net.Uri uri = Android.Net.Uri.Parse(aResult.data.pdf);
							Android.Content.Intent intent = new Android.Content.Intent(Intent.ActionView);
							intent.SetDataAndType(uri, "application/pdf");
							intent.SetFlags(ActivityFlags.ClearTop);
							this.StartActivity(intent);
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							PerformConnectionLost();
							break;
					}
				});
			});
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Refreshes rows already loaded when the screen comes back into view.
			if (m_baBaseAdapter != null)
			{
				m_baBaseAdapter.NotifyDataSetChanged();
			}

			if (m_sPaymentType == ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL)
			{
				// The analytics page follows the same pay-type test as the title.
				if (AnalyticsStaticConfig.QUANEFEN_INVOICE_LIST_PARTIAL_ENABLED)
				{
					GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_INVOICE_LIST_PARTIAL);
				}
			}
			else {
				if (AnalyticsStaticConfig.QUANEFEN_INVOICE_LIST_DONE_ENABLED)
				{
					GoogleAnalyticsService.Instance.Track_App_Page(this, AnalyticsStaticConfig.QUANEFEN_INVOICE_LIST_DONE);
				}
			}

		}

		protected override void GetAndFillInformations()
		{
			AndHUD.Shared.ShowToast(this, Resources.GetString(Resource.String.loadingInformation), MaskType.Black);
			// Api Thread
			m_tTask = m_tTask.ContinueWith(delegate
			{
				InformationData iData = new InformationData();
				// The pay type goes into the request together with the page count.
				iData.AddParam(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE, Intent.GetStringExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE));
				iData.AddParam(ParamsInfo.PK_PAGECOUNT, m_iPageCount.ToString());
				PaymentInformationResponseResult aResult = (PaymentInformationResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTDONE, iData);

				RunOnUiThread(() =>
				{
					AndHUD.Shared.Dismiss(this);

					switch (aResult.Status)
					{
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							if (m_bFirstTime)
							{
								if (aResult.IsEmpty)
								{
									// An empty first page shows the empty view and keeps
									// m_bFirstTime set, so a later successful load can still build
									// the adapter.
									SetListEmptyView();
								}
								else
								{
									m_bFirstTime = false;
									// The list's layout again, in case an empty page replaced it.
									InitUIContent();
									m_lListInformation = new List<PaymentInformation>();
									m_lListInformation.AddRange(aResult.data.invoices);
									// Worked out from the intent once, when the adapter is first
									// built.
									bool isPartial = false;
									if (Intent.GetStringExtra(ParamsInfo.PK_PAYMENT_ACTIVITY_PAYTYPE) == ParamsInfo.PK_PAYMENT_ACTIVITY_PAYPARTIAL)
									{
										isPartial = true;
									}

									m_baBaseAdapter = new QuanefenPaymentDoneListAdapter(this, m_lListInformation, isPartial);
									m_lListView.Adapter = m_baBaseAdapter;
								}
							}
							else {
								m_lListInformation.AddRange(aResult.data.invoices);
							}

							// A page without invoices is recorded in m_bNoMoreElem.
							if (aResult.data.invoices.Count == 0) {
								m_bNoMoreElem = true;
							}

							if (m_baBaseAdapter != null)
							{
								m_baBaseAdapter.NotifyDataSetChanged();
							}
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							PerformConnectionLost();
							break;
					}
				});
			});
		}
	}
}

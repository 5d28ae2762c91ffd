/*
 * Shows the payment instalments of one invoice, fetched by the invoice id passed in the starting
 * intent under PK_INVOICE_ID. OnCreate loads at once when the user is logged in. Otherwise it
 * opens the login activity with PK_MUSTLOGIN, then loads on Result.Ok or closes.
 * GetAndFillInformations rebuilds the layout with both panels hidden and chains the blocking
 * request onto m_tTask. On the UI thread it then fills the header and inflates one row per
 * instalment. Connection errors go through the base class, whose retry calls
 * GetAndFillInformations again, and other failures show the error dialog, which closes the screen.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using Core_2;
using Android.Content.PM;
using Android.Views;
using Android.Content;
using Android.Net;
using AndroidHUD;

namespace QuaroTix
{
	[Activity (Label = "@string/app_name", Theme="@style/Theme.QuanefenTheme", ScreenOrientation=ScreenOrientation.Portrait, Icon = "@drawable/trasparent")]			
	public class QuanefenPaymentDetailActivity : QuanefenGenericActivity
	{
		/// <summary>
		/// Request code for the login activity; results under other codes get only the base class
		/// handling.
		/// </summary>
		private int m_iRequestCode = 100;
		private TextView m_txtPaymentNumber;
		private TextView m_txtClientCode;
		private TextView m_txtDeliveryDate;
		private LinearLayout m_llPaymentList;
		private LinearLayout m_llMain;
		/// <summary>
		/// Chain of loads; each reload continues from the previous one, so requests never overlap.
		/// </summary>
		private Task m_tTask;
		/// <summary>
		/// Set by the worker and then read in the UI-thread callback that it posts.
		/// </summary>
		private PaymentRatesListResponseResult m_clrResponseResult;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			
			if (savedInstanceState != null) {
				AppActivityRestoreManager.InitApp (this, savedInstanceState);
			}

			SupportActionBar.Title = this.Resources.GetString (Resource.String.scadenza_title);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			// Finished no-op task that the first load continues from.
			m_tTask = Task.Factory.StartNew (() => {
			});

			if (FrontController.Instance.IsUserLoggedInQuanefen ()) {
				GetAndFillInformations();
			} else {
				Intent lIntent = new Intent (this, typeof (QuanefenActivity));
				lIntent.PutExtra (ParamsInfo.PK_MUSTLOGIN, true);
				StartActivityForResult (lIntent, m_iRequestCode);
			}
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			
			// base.OnActivityResult has already dealt with the connection-lost code; here only the
			// login result counts, and any result other than Ok closes the screen.
			if (requestCode == m_iRequestCode) {
				if (resultCode == Result.Ok) {
					GetAndFillInformations ();
				} else {
					Finish ();
				}
			}	
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (AnalyticsStaticConfig.QUANEFEN_INVOICE_DETAIL_ENABLED) {
				GoogleAnalyticsService.Instance.Track_App_Page(
					this, AnalyticsStaticConfig.QUANEFEN_INVOICE_DETAIL);
			}
		}

		/// <summary>
		/// SetContentView runs on every load and discards rows from earlier attempts, so a retry
		/// starts from an empty payment list.
		/// </summary>
		private void InitUI()
		{
			if (!Quanefen_ScreenUtility.IsTablet(this)) {
				SetContentView (Resource.Layout.Frag_Quanefen_Payment_detail);
			} else {
				SetContentView (Resource.Layout.Frag_Quanefen_Payment_detail_Tablet);
			}
			
			m_txtPaymentNumber = FindViewById <TextView> (Resource.Id.PaymentNumber);
			m_txtClientCode = FindViewById <TextView> (Resource.Id.ClientCode);
			m_txtDeliveryDate = FindViewById <TextView> (Resource.Id.DeliveryDate);
			m_llPaymentList = FindViewById <LinearLayout> (Resource.Id.PaymentList);
			m_llMain = FindViewById <LinearLayout> (Resource.Id.MainLayout);

			// Both panels stay hidden behind the loading toast until a response arrives.
			m_llPaymentList.Visibility = Android.Views.ViewStates.Invisible;
			m_llMain.Visibility = Android.Views.ViewStates.Invisible;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				Finish ();
				return true;
			} 
			return base.OnOptionsItemSelected (item);
		}

		protected override void GetAndFillInformations ()
		{
			InitUI ();
			AndHUD.Shared.ShowToast (this, Resources.GetString (Resource.String.loading), MaskType.Black, null, false);
			
			m_tTask = m_tTask.ContinueWith ((Task t) => {
				// The id falls back to 0 when the intent carries no invoice id.
				int lInvoiceID = Intent.GetIntExtra(ParamsInfo.PK_INVOICE_ID, 0);
				InformationData lInformationData = new InformationData ();
				lInformationData.AddParam (ParamsInfo.PK_INVOICE_ID, lInvoiceID);
				m_clrResponseResult = FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_GETPAYMENTRATES, lInformationData)
											as PaymentRatesListResponseResult;
				
				RunOnUiThread (() => {
					AndHUD.Shared.Dismiss (this);
					// The payment list becomes visible whatever the status, while the main panel
					// appears only on success.
					m_llPaymentList.Visibility = Android.Views.ViewStates.Visible;

					switch (m_clrResponseResult.Status) {
						case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
							// The invoice number is appended directly to the localized prefix,
							// with no separator.
							m_txtPaymentNumber.Text = Resources.GetString (Resource.String.n_fattura) + m_clrResponseResult.data.invoice.invoice_number;
							m_txtClientCode.Text = m_clrResponseResult.data.invoice.customer_code; 
							m_txtDeliveryDate.Text = m_clrResponseResult.data.invoice.invoice_date;

							foreach (PaymentRateInformation rPaymentRate in m_clrResponseResult.data.payments) {
								View viewPaymentItem = null;
							
								if (!Quanefen_ScreenUtility.IsTablet(this)) {
									viewPaymentItem = LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Payment_detail_list_Item, null);
								} else {
									viewPaymentItem = LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Payment_detail_list_Item_Tablet, null);
								}
							
								m_llPaymentList.AddView(viewPaymentItem);
							
								TextView txtNumber = viewPaymentItem.FindViewById <TextView> (Resource.Id.Number);
								TextView txtDate = viewPaymentItem.FindViewById <TextView> (Resource.Id.Date);
								TextView txtTotal = viewPaymentItem.FindViewById <TextView> (Resource.Id.Total);
								TextView txtStatus = viewPaymentItem.FindViewById <TextView> (Resource.Id.Status);
								TextView txtBuyNow = viewPaymentItem.FindViewById <TextView> (Resource.Id.BuyNow);
								ImageView imgStatus = viewPaymentItem.FindViewById <ImageView> (Resource.Id.Status_Resource);
							
								txtNumber.Text = Resources.GetString (Resource.String.terminal_numero) + rPaymentRate.payment_number;
								txtDate.Text = rPaymentRate.expiry;
								txtTotal.Text = rPaymentRate.amount;
								txtBuyNow.Visibility = Android.Views.ViewStates.Invisible;

								// Each row gets its own handler, but every one opens the same
								// payment address from NetworkRequestStaticConfig in the browser,
								// whichever instalment was tapped.
								txtBuyNow.Click += (b, e) => {
									Android.Net.Uri iUri = Android.Net.Uri.Parse (NetworkRequestStaticConfig.WINTARIF_PAYMENT_URL);
									Intent launchBrowser = new Intent (Intent.ActionView, iUri);
									StartActivity (launchBrowser);
								};

								// A state that matches none of the four constants keeps the
								// layout's default status text and image.
								if (rPaymentRate.state == ParamsInfo.PK_PAYMENT_OK) {
									txtStatus.Text = Resources.GetString (Resource.String.payment_status_ok);
									txtStatus.SetTextColor(Resources.GetColor(Resource.Color.filter_button_color));
									imgStatus.SetImageResource(Resource.Drawable.rounded_circle_bar_ok);
									txtBuyNow.Visibility = Android.Views.ViewStates.Invisible;
								} else if (rPaymentRate.state == ParamsInfo.PK_PAYMENT_EXPIRED) {
									txtStatus.Text = Resources.GetString (Resource.String.payment_status_expired);
									txtStatus.SetTextColor(Resources.GetColor(Resource.Color.dropbox_color));
									imgStatus.SetImageResource(Resource.Drawable.rounded_circle_bar_warning_red);
								} else if (rPaymentRate.state == ParamsInfo.PK_PAYMENT_ALMOST_EXPIRED) {
									txtStatus.Text = Resources.GetString (Resource.String.payment_status_almost_expired);
									txtStatus.SetTextColor(Resources.GetColor(Resource.Color.el_cunico_second_color));
									imgStatus.SetImageResource(Resource.Drawable.rounded_circle_bar_warning);
								} else if (rPaymentRate.state == ParamsInfo.PK_PAYMENT_FORCED) {
									txtStatus.Text = Resources.GetString (Resource.String.payment_status_forced);
									txtStatus.SetTextColor(Resources.GetColor(Resource.Color.dropbox_color));
									imgStatus.SetImageResource(Resource.Drawable.rounded_circle_bar_warning_red);
								}
								// can_pay alone decides whether the pay button shows, which
								// overrides the Invisible set in the paid branch above.
								if (rPaymentRate.can_pay) {
									txtBuyNow.Visibility = Android.Views.ViewStates.Visible;
								} else {
									txtBuyNow.Visibility = Android.Views.ViewStates.Invisible;
								}
							}
							m_llMain.Visibility = Android.Views.ViewStates.Visible;
							break;
						case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
							PerformConnectionLost();
							break;
						default:
							ShowErrorDialog ();
							break;
					}
				});
			});
		}
	}
}

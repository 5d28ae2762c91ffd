/*
 * Binds paid-invoice entries to list rows with a view holder and can hide the instalment section.
 * Each row shows the customer code, issue date, invoice number and a status chosen by comparing
 * the paid and total instalment counts. Click handlers are attached once per inflated view and
 * find their item through the position stored in the button's Tag. GetView refreshes that Tag on
 * every call, so a recycled row acts on the item it currently shows. The download action calls
 * back into the owning activity, which must be a QuanefenPaymentDoneListActivity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Core_2;

namespace QuaroTix
{
	public class QuanefenPaymentDoneListAdapter : BaseAdapter<PaymentInformation>
	{
		private List<PaymentInformation> m_lListItems;
		private Activity m_aContext;
		/// <summary>
		/// When false, the SpanVis section and the pay button are hidden on every row.
		/// </summary>
		private bool m_bShowRates;

		public QuanefenPaymentDoneListAdapter (Activity iContext, List<PaymentInformation> iListItems, bool iShowRates)
		{
			m_lListItems = iListItems;
			m_aContext = iContext;
			m_bShowRates = iShowRates;
		}

		public override long GetItemId (int iPosition)
		{
			return iPosition;
		}

		public override PaymentInformation this [int iPosition] {
			get { return m_lListItems [iPosition]; }
		}

		public override int Count {
			get { return m_lListItems.Count; }
		}

		public override View GetView (int iPosition, View iConvertView, ViewGroup iParent)
		{
			PaymentInformation item = m_lListItems [iPosition];
			ItemPaymentHolder lHolder = null;
			
			if (iConvertView == null) {
				if (!Quanefen_ScreenUtility.IsTablet(m_aContext)) {
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Payment_done_list_Item, null);
				} else {
					iConvertView = m_aContext.LayoutInflater.Inflate (Resource.Layout.Frag_Quanefen_Payment_done_list_Item_Tablet, null);
				}

				lHolder = new ItemPaymentHolder ();
				lHolder.PaymentNumber = iConvertView.FindViewById <TextView> (Resource.Id.PaymentNumber);
				lHolder.Date = iConvertView.FindViewById <TextView> (Resource.Id.Date);
				lHolder.ClientCode = iConvertView.FindViewById <TextView> (Resource.Id.ClientCode);
				lHolder.Status = iConvertView.FindViewById <ImageView> (Resource.Id.Status);
				lHolder.BuyNow = iConvertView.FindViewById <TextView> (Resource.Id.BuyNow);
				lHolder.DownloadBills = iConvertView.FindViewById <TextView> (Resource.Id.DownloadBills);
				lHolder.TextStatus = iConvertView.FindViewById <TextView> (Resource.Id.TextStatus);
				lHolder.SpanVis = iConvertView.FindViewById <LinearLayout> (Resource.Id.SpanVis);

				iConvertView.Tag = lHolder;
				// Opens the payment detail screen for the tapped invoice; invoice_id goes through
				// Int32.Parse, which throws on non-numeric text.
				lHolder.BuyNow.Click += (b, e) => {
					PaymentInformation lItem = m_lListItems [(int)((View)b).Tag];
					Android.Content.Intent lIntent = new Android.Content.Intent(m_aContext, typeof (QuanefenPaymentDetailActivity));
					lIntent.PutExtra(ParamsInfo.PK_INVOICE_ID, Int32.Parse(lItem.invoice_id));
					m_aContext.StartActivity(lIntent);
				};
				lHolder.DownloadBills.Click += (b, e) => {
					PaymentInformation lItem = m_lListItems [(int)((View)b).Tag];
					(m_aContext as QuanefenPaymentDoneListActivity).OpenPDFFromID(lItem.pdf_id);
				};
			} else {
				lHolder = iConvertView.Tag as ItemPaymentHolder;
			}

			// If these tags were not refreshed, a recycled row's handlers would act on the item it
			// showed before.
			lHolder.BuyNow.Tag = iPosition;
			lHolder.DownloadBills.Tag = iPosition;

			// These views are only ever hidden here and never shown again, which holds because
			// m_bShowRates is fixed for the adapter's lifetime.
			if (!m_bShowRates){
				lHolder.SpanVis.Visibility = Android.Views.ViewStates.Gone;
				lHolder.BuyNow.Visibility = Android.Views.ViewStates.Gone;
			}
			lHolder.ClientCode.Text = item.customer_code;
			lHolder.Date.Text = item.issue;
			lHolder.PaymentNumber.Text = m_aContext.Resources.GetString (Resource.String.n_fattura) + item.invoice_number;

			// paid and payments arrive as text and are parsed as integers for the comparison
			// below.
			int lPaid = Int32.Parse (item.paid);
			int lPayments = Int32.Parse (item.payments);

			// The all-paid check comes first, so zero paid out of zero counts as fully paid.
			if (lPaid == lPayments) {
				lHolder.Status.SetImageResource (Resource.Drawable.rounded_circle_bar_ok);
				lHolder.TextStatus.Text = m_aContext.Resources.GetString (Resource.String.pagamento_tutto);
				lHolder.TextStatus.SetTextColor (m_aContext.Resources.GetColor (Resource.Color.filter_button_color));
			} else if (lPaid == 0) {
				lHolder.Status.SetImageResource (Resource.Drawable.rounded_circle_bar_warning);
				lHolder.TextStatus.Text = m_aContext.Resources.GetString (Resource.String.pagamento_niente);
				lHolder.TextStatus.SetTextColor (m_aContext.Resources.GetColor (Resource.Color.el_cunico_second_color));
			} else if (lPaid < lPayments) {
				lHolder.Status.SetImageResource (Resource.Drawable.rounded_circle_bar_warning);
				lHolder.TextStatus.Text = item.paid + " " + m_aContext.Resources.GetString (Resource.String.pagamenti_su) + " " + item.payments;
				lHolder.TextStatus.SetTextColor (m_aContext.Resources.GetColor (Resource.Color.el_cunico_second_color));
			}

			return iConvertView;
		}
	}
}

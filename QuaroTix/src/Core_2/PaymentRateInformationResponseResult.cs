/*
 * Deserialization shapes for the installment reply fetched by GetPaymentsRateRequestCommand: data
 * pairs one invoice header with a list of installments, whose fields are strings apart from the
 * can_pay flag.
 */
using Core_2;
using System.Collections.Generic;

namespace Core_2
{
	public class PaymentRateInformation
	{
		public string payment_number { get; set; }
		public string amount { get; set; }
		public string expiry { get; set; }
		public string paid { get; set; }
		public string state { get; set; }
		public string payment_id { get; set; }
		public bool can_pay { get; set; }
	}

	public class InvoiceRate
	{
		public string invoice_number { get; set; }
		public string invoice_date { get; set; }
		public string customer_code { get; set; }
	}

	public class PaymentRateResponseData
	{
		public InvoiceRate invoice{get;set;}
		public List<PaymentRateInformation> payments { get; set; }
	}

	/// <summary>
	/// Payment rates list response result.
	/// </summary>
	public class PaymentRatesListResponseResult : ResponseResult
	{
		/// <summary>
		/// Looks only at payments, so a reply with an invoice header but no installments still
		/// counts as empty.
		/// </summary>
		public bool IsEmpty { get { return (data.payments == null || data.payments.Count == 0); } }
		public PaymentRateResponseData data { get; set; }
	}
}

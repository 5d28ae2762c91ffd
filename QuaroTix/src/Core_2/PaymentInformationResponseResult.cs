/*
 * Deserialization shapes for the paid-invoices reply fetched by GetPaymentDoneListRequestCommand:
 * data holds a list of invoice records whose fields are all strings, and IsEmpty reports whether
 * that list has any entries.
 */
using Core_2;
using System.Collections.Generic;

namespace Core_2
{
	/// <summary>
	/// Payment information details.
	/// </summary>
	public class PaymentInformation
	{
		public string invoice_number { get; set; }

		public string status { get; set; }

		public string issue { get; set; }

		public string customer_code { get; set; }

		public string payments { get; set; }

		public string paid { get; set; }

		public string pdf_id { get; set; }

		public string invoice_id { get; set; }
	}

	public class PaymentResponseData
	{
		public List<PaymentInformation> invoices { get; set; }
	}

	/// <summary>
	/// Payment information response result.
	/// </summary>
	public class PaymentInformationResponseResult : ResponseResult
	{
		/// <summary>
		/// Requires data to be set; true for a null or empty invoices list.
		/// </summary>
		public bool IsEmpty { get { return (data.invoices == null || data.invoices.Count == 0); } }

		public PaymentResponseData data { get; set; }
	}
}

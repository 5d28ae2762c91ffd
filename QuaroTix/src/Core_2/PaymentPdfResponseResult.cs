/*
 * Reply to a payment PDF request, with the PDF in data.pdf as a string.
 */
namespace Core_2
{
	public class PaymentPdfResponseData
	{
		public string pdf{ get; set ;}
	}

	public class PaymentPdfResponseResult:ResponseResult
	{
		public PaymentPdfResponseData data {
			get;
			set;
		}		
	}
}

/*
 * Shape of the reply to a city support check: a label and a yes/no flag, carried alongside
 * ResponseResult's success.
 */
using System.Net.Http;

using Xamarin.Forms;
namespace CoreForms
{
	public class IsCitySupportedData {

		public string Label { get; set; }
		public bool IsRiciclarioTown { get; set; }


	}

	public class IsCitySupportedResponseResult : ResponseResult
	{
		public IsCitySupportedData data { get; set; }

	
	}
}

/*
 * Plain data item: an id and a label, plus flags marking which user details, such as telephone or
 * email, are required.
 */
using System.Net.Http;

using Xamarin.Forms;

namespace CoreForms
{
	public class ItemModel
	{

		public string Id { get; set; }
		public string Label { get; set; }
		public bool UserCodeRequired { get; set; }
		public bool FirstNameRequired { get; set; }
		public bool SecondNameRequired { get; set; }
		public bool TelephoneRequired { get; set; }
		public bool EmailRequired { get; set;}


	}
}

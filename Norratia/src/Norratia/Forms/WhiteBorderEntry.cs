/*
 * Entry subclass that adds no behaviour to Xamarin.Forms.Entry itself.
 */
using Xamarin.Forms;



namespace Norratia.Forms
{
	public class WhiteBorderEntry : Xamarin.Forms.Entry
	{
		public WhiteBorderEntry ()
		{
		}
	}
}

using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// Entry drawn with a white underline, text and hint by its platform renderer.
	/// </summary>
	public class SLBorderCustomEntry : Entry
	{
	}
}

using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// Editor whose Placeholder and PlaceholderColor its platform renderer shows as the native
	/// hint.
	/// </summary>
	public class SLCustomEditor : Editor
	{
	}
}

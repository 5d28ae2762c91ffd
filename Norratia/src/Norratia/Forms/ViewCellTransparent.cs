/*
 * A ViewCell subclass that adds no behaviour, with an empty constructor.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
	public class ViewCellTransparent : ViewCell
	{
		public ViewCellTransparent()
		{
		}
	}
}

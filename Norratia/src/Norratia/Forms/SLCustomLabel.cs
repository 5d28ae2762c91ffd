using Xamarin.Forms;

namespace Norratia.Forms
{
	/// <summary>
	/// Label cut to Lines lines with an ellipsis by its platform renderer; 0 leaves it unlimited.
	/// </summary>
	public class SLCustomLabel : Label
	{
		public static readonly BindableProperty LinesProperty = BindableProperty.Create(nameof(Lines), typeof(int), typeof(SLCustomLabel), 0);

		public int Lines
		{
			get { return (int)GetValue(LinesProperty); }
			set { SetValue(LinesProperty, value); }
		}
	}
}

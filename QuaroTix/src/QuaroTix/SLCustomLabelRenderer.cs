/*
 * Native renderer that applies SLCustomLabel's Lines value by capping the Android TextView's line
 * count and ellipsizing at the end. It reapplies the cap on every layout change and whenever the
 * property changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norratia.Forms;

[assembly: ExportRenderer(typeof (SLCustomLabel), typeof (QuaroTix.SLCustomLabelRenderer))]

namespace QuaroTix
{
	public class SLCustomLabelRenderer : LabelRenderer
	{
		public SLCustomLabelRenderer () : base ()
		{

		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

			if (Control != null) {
				Control.LayoutChange += (s, args) => {
					UpdateLines();
				};
			}
		}

		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == SLCustomLabel.LinesProperty.PropertyName)
			{
				UpdateLines();
			}
		}

		private void UpdateLines()
		{
			int lines = ((SLCustomLabel)Element).Lines;
			// Zero or a negative value applies no cap, and a cap set earlier is not removed.
			if (lines > 0)
			{
				Control.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
				Control.SetMaxLines(lines);	
			}
		}
	}
}

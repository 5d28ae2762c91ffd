/*
 * Builds one horizontal row with an optional 20×20 icon, shown only when the icon source is
 * non-empty, followed by a 16-point label that fills the remaining width.
 */
using System;

using Xamarin.Forms;

namespace Norratia.Forms
{
	public class BullettedItem : StackLayout
	{
		public BullettedItem (string iText, string iIconSource, Color iTextColor)
		{
			this.Orientation = StackOrientation.Horizontal;

			Image lIconImage = new Image ();
			Label lText = new Label ();
			if (!String.IsNullOrEmpty (iIconSource)) {
				lIconImage.HeightRequest = 20;
				lIconImage.WidthRequest = 20;
				lIconImage.HorizontalOptions = LayoutOptions.Start;
				lIconImage.VerticalOptions = LayoutOptions.Center;
				lIconImage.Source = iIconSource;
				this.Children.Add (lIconImage);
			}

			lText.FontSize = 16;
			lText.HorizontalOptions = LayoutOptions.FillAndExpand;
			lText.VerticalOptions = LayoutOptions.Center;
			// With no icon the label is the row's only child and starts at its left edge.
			lText.Text = iText;
			lText.TextColor = iTextColor;

			this.Children.Add (lText);
		}
	}
}

/*
 * Screen-size helpers that scale a button to a fraction of the screen, convert between pixels and
 * density units, and detect large screens.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace QuaroTix
{
	public class CustomButtonSize{
		public float widthButton;
		public float heightButton;
		public CustomButtonSize(float iWidth, float iHeight){
			this.widthButton = iWidth;
			this.heightButton = iHeight;
		}
	}

	public static class Quanefen_ScreenUtility
	{
		/// <summary>
		/// Example: a screen width of 1080 with factor 2 gives a width of 540; a 270x90 button then
		/// gives a ratio of 0.5 and a height of 180, which keeps its 3:1 shape.
		/// </summary>
		public static CustomButtonSize GetButtonSize(float iScreenWidth, float iScreenHeight, float iRealButtonWidth, float iRealButtonHeight, float iSizeFactor){
			float lScreenW = iScreenWidth / iSizeFactor;
			float lPercentage = iRealButtonWidth / lScreenW;
			float lButtonH = iRealButtonHeight/ lPercentage;
			return new CustomButtonSize(lScreenW, lButtonH);
		}

		public static int ConvertPixelsToDp (float iPixelValue, float iDensity)
		{
			return (int)(iPixelValue / iDensity);
		}

		public static int ConvertDpToPixel (float iDp, float iDensity)
		{
			// Density here is in dpi and is divided by 160, so 10 dp at 480 dpi gives 10 * 3 = 30
			// px; ConvertPixelsToDp divides by the density exactly as given.
			return (int)Math.Round (iDp * (iDensity / 160));
		}	

		public static bool IsTablet(Activity iActivity)
		{
			// Both the large and the extra-large screen size classes count as tablets.
			return ((int)iActivity.Resources.Configuration.ScreenLayout & (int)ScreenLayout.SizeMask) >= (int)ScreenLayout.SizeLarge;
		}
	}
}

/*
 * Renders SLBorderCustomEntry as an Android entry whose underline, text and hint are all white.
 */
using Android.Content.Res;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norratia.Forms;

[assembly: ExportRenderer (typeof(SLBorderCustomEntry), typeof(QuaroTix.WhiteBorderEntry_Android))]

namespace QuaroTix
{
	public class WhiteBorderEntry_Android : EntryRenderer
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged (e);
			// Nothing is styled while the native control or the new element is missing.
			if (Control == null || e.NewElement == null)
				return;

			// From API 21 the background is tinted through BackgroundTintList; older versions get
			// the same white underline from a SrcAtop colour filter on the background drawable.
			if ( (int) Android.OS.Build.VERSION.SdkInt >= 21 ) 
			{
				Control.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf (Android.Graphics.Color.White);
				Control.SetTextColor (Android.Graphics.Color.White);
				Control.SetHintTextColor (Android.Graphics.Color.White);
			} 
			else 
			{
				Control.Background.SetColorFilter (Android.Graphics.Color.White, Android.Graphics.PorterDuff.Mode.SrcAtop);
				Control.SetTextColor (Android.Graphics.Color.White);
				Control.SetHintTextColor (Android.Graphics.Color.White);
			}
		}


	}
}

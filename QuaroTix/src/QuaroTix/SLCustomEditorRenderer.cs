/*
 * Copies the placeholder text and its colour from the shared SLCustomEditor onto the native
 * Android hint whenever the element changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norratia.Forms;

[assembly: ExportRenderer(typeof(SLCustomEditor), typeof(QuaroTix.SLCustomEditorRenderer))]



namespace QuaroTix
{
	public class SLCustomEditorRenderer : EditorRenderer
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
		{
			base.OnElementChanged(e);

			// Element is null when the renderer is detached, so there is nothing to copy.
			if (Element == null)
				return;

			var customEditor = (SLCustomEditor)Element;
			Control.Hint = customEditor.Placeholder;
			Control.SetHintTextColor(customEditor.PlaceholderColor.ToAndroid());
		}
	}
}

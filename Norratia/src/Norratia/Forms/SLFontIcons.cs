/*
 * Gives the icon font's family name in the form each platform expects: iOS uses the bare name and
 * the others use the file#family form. Also holds one glyph constant.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
    public class SLFontIcons
    {
        public static string FontFamily
        {
            get
            {

                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return "SLFontIcons";
                    default:
                        return "SLFontIcons.ttf#SLFontIcons";
                }

            }
        }

        public const string CloseCircle = "1";
    }
}

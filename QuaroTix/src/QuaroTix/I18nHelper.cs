/*
 * Reads the device locale, and switches the app's resource locale to one of six supported
 * languages.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;

using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Java.Lang;
using Java.Util;
using Core;
using Java.Interop;
using Core_2;

namespace QuaroTix
{
    public class I18nHelper
    {
        public static string DeviceLanguage
        {
            get 
            {
                // Locale.ToString gives the language_COUNTRY form, for example "en_US".
                Locale current = Java.Util.Locale.Default;
                Java.Lang.String lang = new Java.Lang.String(current.ToString());
                return lang.ToString();
            }
        }

        // ejemplo de lang: "en_UK" 
        public static void ChangeLanguageBundle(string i_LangCode, Activity i_Context)
        {
            
            // Only these exact codes map to their language; for example, "de_DE" becomes "de". Any
            // other value, including another region of the same language such as "en_US", falls
            // back to "en".
            if (i_LangCode == "en_UK") {
                i_LangCode = "en";
            }
            else if (i_LangCode == "it_IT")
            {
                i_LangCode = "it";
            }
            else if (i_LangCode == "de_DE")
            {
                i_LangCode = "de";
            }
            else if (i_LangCode == "fr_FR")
            {
                i_LangCode = "fr";
            }
            else if (i_LangCode == "es_ES")
            {
                i_LangCode = "es";
            }
            else if (i_LangCode == "ne_NP")
            {
                i_LangCode = "ne";
            }
            else { // default
                i_LangCode = "en";
            }

            Resources res = i_Context.Resources;
            // Change locale settings in the app.
            DisplayMetrics dm = res.DisplayMetrics;
            Configuration conf = res.Configuration;
            conf.Locale = new Java.Util.Locale(i_LangCode.ToLower());
            // Updates the configuration of the given activity's resources in place, so resources
            // loaded afterwards use the new locale.
            res.UpdateConfiguration(conf, dm);
        }
    }
}

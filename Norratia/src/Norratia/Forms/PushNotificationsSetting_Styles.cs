/*
 * Shared style constants for the Forms pages: colors parsed once from hex strings, font sizes kept
 * as strings, and image resource file names, all as static fields that other code reads directly.
 * Colors also offers a helper that builds a translucent hex string by inserting an alpha pair
 * after the leading sharp sign. None of the fields is readonly, so any assignment changes the
 * value seen by every later reader.
 */
using System.Collections.Generic;
using Xamarin.Forms;


namespace Norratia.Forms
{
    public static class Colors
    {
        /*
         * colors declaration
         */
        public static Color TitleText = Color.FromHex("#5f7782");
        public static Color ContentText = Color.FromHex("#7f95a1");
        public static Color ContentTextDark = Color.FromHex("#212121");
        public static Color ListViewSeparatorColor = Color.FromHex("#D3D3D3");

        public static Color MainColor = Color.FromHex("#a6b61a");
        public static Color MainColorDark = Color.FromHex("#909A1D");
        /// <summary>
        /// Color.FromHex reads eight hex digits as alpha then RGB, so this is the ContentText color
        /// #7f95a1 at alpha 0x40, about a quarter opaque.
        /// </summary>
        public static Color SeparatorColor = Color.FromHex("#407f95a1");
        public static Color Orange = Color.FromHex("#f26422");

        public static Color BackgroundGray = Color.FromHex("#EFEFEF");
        public static Color BackgroundGrayDark = Color.FromHex("#7f95a1");
        public static Color BackgroundGreen = Color.FromHex("#65AEAD");

        public static Color ErrorRed = Color.FromHex("#e2574c");
        public static Color SuccessGreen = Color.FromHex("#3db39e");
        public static Color WarningRed = Color.FromHex("#C40000");
        public static Color WarningYellow = Color.FromHex("#FFD30F");

        public static Color ButtonText = Color.FromHex("#4894d0");
        public static Color ButtonDisabledBackground = Color.FromHex("#d7d7d7");
        public static Color ButtonDisabledText = Color.FromHex("#9e9e9e");

        public static Color SegnalationsColor = Color.FromHex("#559b87");
        public static Color GarbageCenterColorLight = Color.FromHex("#E22747");
        public static Color GarbageCenterColorDark = Color.FromHex("#FF335B");


        //
        // Method to create a color with transparency
        //
        public static string GetAlphaColorString(string iColorWithSharp, string iAlphaValue)
        {
            // Puts the alpha pair right after the first character, so the input must start with
            // the sharp sign and hold RGB only: "#5f7782" with "80" gives "#805f7782". An empty
            // color string makes Substring throw, and a null one fails before any concatenation.
            return iColorWithSharp.Substring(0, 1) + iAlphaValue + iColorWithSharp.Substring(1);
        }
    }



    /// <summary>
    /// Sizes are kept as text, not numbers, so any numeric use needs a parse first.
    /// </summary>
    public static class Dimensions
    {

        /*
         * Dimensions
         */
        public static string TitleFontSize = "22";
        public static string ListTitleFontSize = "18";
        public static string ContentFontSize = "14";
    }


    public static class ResourceImages
    {
        //
        // List of resourses images
        //

        //Survey
        public static string ic_BtnPrev = "ic_BtnPrev.png";
        public static string ic_Selected = "ic_Selected.png";

        //Reaction
        public static string ic_Reaction0 = "ic_reaction0.png";
        public static string ic_Reaction1 = "ic_reaction1.png";
        public static string ic_Reaction2 = "ic_reaction2.png";
        public static string ic_Reaction3 = "ic_reaction3.png";
        public static string ic_Reaction4 = "ic_reaction4.png";


        //Pickup
        public static string ic_Bulky = "ic_bulky.png";
        public static string ic_Extra = "ic_extra.png";
        public static string ic_Pruning = "ic_pruning.png";

        //Float buttons
        public static string ic_Warning = "ic_warningForms.png";
        public static string ic_AddFeedback = "ic_addfeedback.png";
        public static string ic_Phone = "ic_phone.png";
        public static string ic_Booking = "ic_bookingSegnalation.png";
        /// <summary>
        /// Unlike most entries here, these two and the share icons below carry no file extension.
        /// </summary>
        public static string ic_PrevPage = "ic_PrevPage";
        public static string ic_NextPage = "ic_NextPage";

        //ZoomImageView
        public static string ic_Share_Android = "ic_action_share";
        public static string ic_Share_iOs = "ic_action";


        public static string ic_eco_rank_1 = "ic_eco_rank_1.png";
        public static string ic_eco_rank_2 = "ic_eco_rank_2.png";
        public static string ic_eco_rank_3 = "ic_eco_rank_3.png";
        public static string ic_eco_rank_4 = "ic_eco_rank_4.png";
        public static string ic_eco_rank_5 = "ic_eco_rank_5.png";


        //barcodePage
        public static string ic_BarcodePage = "ic_BarcodePage.png";
    }
}

/*
 * Holds the glyph strings of an icon font together with the font family name each platform needs
 * to render them. Each constant is one character, except the rating strings near the end, which
 * join five characters. The text shows the intended icons only when its font family is set to
 * FontFamily. Xamarin.Forms is imported only for the Device check inside FontFamily.
 */
using Xamarin.Forms;

namespace Norratia.Forms
{
    /// <summary>
    /// Every member is const or static, so no instance is ever needed. Const values are compiled
    /// into the code that uses them, so other assemblies keep the old character until they are
    /// rebuilt.
    /// </summary>
    public class FontIcons  
    {
        /// <summary>
        /// Each value is a single UTF-16 escape that selects one glyph in the icon font. What it
        /// draws depends only on the font it is shown with, not on the constant's name.
        /// </summary>
        public const string AccountCircle = "\uE853";
        public const string ArrowDown = "\uE313";
        public const string ArrowLeft = "\uE314";
        public const string ArrowRight = "\uE315";
        public const string ArrowUp = "\uE316";
        public const string AttachFile = "\uE226";
        public const string Build = "\uE869";
        public const string BoldArrowDown = "\uE904";
        public const string BoldArrowLeft = "\uE90C";
        public const string BoldArrowRight = "\uE90D";
        public const string BoldArrowUp = "\uE90E";
        public const string CardAmericaExpress = "\uE90F";
        public const string CardGiftcard = "\uE8F6";
        public const string CardMastercard = "\uE911";
        public const string CardPaypal = "\uE912";
        public const string CardVisa = "\uE913";
        public const string Carousel = "\uE8EB";
        public const string Certificate = "\uE901";
        public const string ChatBubble = "\uE0CA";
        public const string Check = "\uE5CA";
        public const string CheckBox = "\uE834";
        public const string CheckCircle = "\uE86C";
        public const string Circle = "\uE902";
        public const string Close = "\uE5CD";
        public const string Code = "\uE86F";
        public const string ColorPalette = "\uE3B7";
        public const string Copy = "\uE14D";
        public const string Create = "\uE150";
        public const string CreditCard = "\uE870";
        public const string CurrentLandscape = "\uE0D3";
        public const string CurrentPortrait = "\uE0D4";
        public const string Cut = "\uE14E";
        public const string Dashboard = "\uE871";
        public const string DesktopMac = "\uE30B";
        public const string DesktopWindows = "\uE30C";
        public const string Email = "\uE0BE";
        public const string Error = "\uE910";
        public const string Event = "\uE878";
        public const string Eye = "\uE417";
        public const string Favorite = "\uE87D";
        public const string FavoriteBorder = "\uE87E";
        public const string FlashOn = "\uE3E7";
        public const string Folder = "\uE2C7";
        public const string FolderOpen = "\uE2C8";
        public const string Forum = "\uE926";
        public const string Group = "\uE7EF";
        public const string Help = "\uE887";
        public const string Hexagon = "\uE903";
        public const string Hourglass = "\uE88C";
        public const string InsertFile = "\uE24D";
        public const string InsertPhoto = "\uE251";
        public const string Label = "\uE892";
        public const string List = "\uE896";
        public const string LocalMovies = "\uE54D";
        public const string Lock = "\uE897";
        public const string LogoAndroid = "\uE859";
        public const string LogoApple = "\uE954";
        public const string LogoGrial = "\uE933";
        public const string LogoWindows = "\uE934";
        public const string Loop = "\uE028";
        public const string Menu = "\uE5D2";
        public const string Module = "\uE8F0";
        public const string Music = "\uE405";
        public const string Notifications = "\uE914";
        public const string OutlineCircle = "\uE905";
        public const string OutlineCircles = "\uE906";
        public const string OutlineThinCircle = "\uE907";
        public const string Paste = "\uE14F";
        public const string Person = "\uE7FD";
        public const string PhoneAndroid = "\uE324";
        public const string PhoneIphone = "\uE325";
        public const string PhotoCamera = "\uE412";
        public const string Place = "\uE55F";
        public const string Power = "\uE8AC";
        public const string Public = "\uE80B";
        public const string QueryBuilder = "\uE8AE";
        public const string RoundOutlineRectangle = "\uE908";
        public const string RoundRectangle = "\uE909";
        public const string RoundedRectangle = "\uE90A";
        public const string School = "\uE80C";
        public const string Search = "\uE8B6";
        public const string Send = "\uE163";
        public const string Settings = "\uE8B8";
        public const string SettingsApplications = "\uE8B9";
        public const string SettingsRestore = "\uE8BA";
        public const string Share = "\uE80D";
        public const string ShoppingCart = "\uE8CC";
        public const string SocialFacebook = "\uE93F";
        public const string SocialFacebookVariant = "\uE940";
        public const string SocialGooglePlus = "\uE941";
        public const string SocialInstagram = "\uE942";
        public const string SocialLinkedin = "\uE943";
        public const string SocialTwitter = "\uE944";
        public const string SocialVimeo = "\uE945";
        public const string SocialWhatsapp = "\uE946";
        public const string SocialYoutube = "\uE948";
        public const string SocialYoutubeVariant = "\uE947";
        /// <summary>
        /// Star and StarBorder are the two characters the rating strings below are made of. Those
        /// strings repeat the escapes literally, so changing either constant here does not update
        /// them.
        /// </summary>
        public const string Star = "\uE838";
        public const string StarBorder = "\uE83A";
        public const string StarHalf = "\uE839";
        public const string Storage = "\uE1DB";
        public const string Tab = "\uE8D8";
        public const string TabletAndroid = "\uE330";
        public const string TabletMac = "\uE331";
        public const string Tasks = "\uE1DB";
        public const string Triangle = "\uE90B";
        public const string Tune = "\uE429";
        public const string Warning = "\uE915";
        public const string WebAsset = "\uE069";
        public const string Whatshot = "\uE029";
        public const string ZoomIn = "\uE8FF";
        public const string ZoomOut = "\uE900";
        /// <summary>
        /// Values are not kept in code-point order, so a new constant has to be checked against the
        /// whole list to avoid reusing a character.
        /// </summary>
        public const string IpadStrokeDevice = "\uE916";
        public const string IphoneStrokeDevice = "\uE917";
        public const string AndroidPhoneStrokeDevice = "\uE918";
        public const string AndroidTabletStrokeDevice = "\uE919";
        public const string LogoLottie = "\uE91A";
        public const string LogoVisualStudio = "\uE91B";
        public const string LogoXamarinStudio = "\uE91C";
        public const string LogoUxdivers = "\uE91D";

        /// <summary>
        /// Each rating string is five characters long: N copies of Star followed by 5 − N copies of
        /// StarBorder. For example, ThreeStars is Star, Star, Star, StarBorder, StarBorder.
        /// StarHalf appears in none of them, so only whole ratings can be shown.
        /// </summary>
        public const string ZeroStars = "\uE83A\uE83A\uE83A\uE83A\uE83A";
        public const string OneStar = "\uE838\uE83A\uE83A\uE83A\uE83A";
        public const string TwoStars = "\uE838\uE838\uE83A\uE83A\uE83A";
        public const string ThreeStars = "\uE838\uE838\uE838\uE83A\uE83A";
        public const string FourStars = "\uE838\uE838\uE838\uE838\uE83A";
        public const string FiveStars = "\uE838\uE838\uE838\uE838\uE838";

        /// <summary>
        /// The value to assign to a FontFamily property for these glyphs, worked out from
        /// Device.RuntimePlatform on every read.
        /// </summary>
        public static string FontFamily
        {
            get
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // On iOS the font is referred to by its family name alone.
                    return "grialshapes";
                }
                else
                {
                    // Every other platform, Android included, gets the file-name#family-name form,
                    // which Xamarin.Forms uses to find a font file bundled with the app.
                    return "grialshapes.ttf#grialshapes";
                }
            }
        }
    }
}

/*
 * Gathers the app's fixed settings: the server base address with the service and image folder URLs
 * built on it, platform codes, eco-advice timings, count and length limits, image picker ids, and
 * layout sizes. Every URL is joined to BASE_URL once, when the class is first initialized, so all
 * of them follow whatever address CoreForms.ServerUrlSetting.Apply returns for the default.
 */
using Xamarin.Forms;

namespace Core
{
    public static class Config
    {		
		/// <summary>
		/// Static initializers run in declaration order, so this must stay above every field that
		/// concatenates it. If it were placed below them, those fields would read null, which C#
		/// concatenation treats as empty, leaving bare paths like "v9/api/v0/".
		/// </summary>
		public static readonly string BASE_URL = CoreForms.ServerUrlSetting.Apply("https://backend.example/");
		public static readonly string REST_SERVICE_URL = BASE_URL + "v9/api/v0/";
        public static readonly string REST_AUTH_PASS = "REST_AUTH_PASS_PLACEHOLDER";
        public static readonly string IMG_URL = BASE_URL + "riciclario/";
        public static readonly string GARBAGE_TYPE_IMG_URL = BASE_URL + "img/garbage_type/";
		public static readonly string GARBAGE_HOW_IMG_URL = BASE_URL + "img/garbage_how/";
        public static readonly string COMPOST_INFO_IMG_URL = BASE_URL + "img/compost_info/";
        public static readonly string GAME_IMG_URL = BASE_URL + "img/game/";
		public static readonly string ECO_ADVICE_IMG_URL = BASE_URL + "img/eco_advice/";
		public static readonly string WALL_THUMB_URL = BASE_URL + "img/wall/thumb/";
		public static readonly string WALL_IMG_URL = BASE_URL + "img/wall/";

		public static readonly int IOS_OS_CODE = 1;
		public static readonly int ANDROID_OS_CODE = 3;
		/// <summary>
		/// Set once to the iOS code, not detected from the running device.
		/// </summary>
		public static readonly int OS = IOS_OS_CODE;

		public static readonly int ECO_ADVICE_FIRST_DELAY = 5;
		public static readonly int ECO_ADVICE_DURATION = 10;
		public static readonly int ECO_ADVICE_DELAY = 60;

		public static readonly int MAX_PRUNING = 4;
		public static readonly int MAX_FASCINE = 4;

		public static readonly int MIN_DESCRIPTIONS_LENGTH = 3;
		public static readonly int MAX_DESCRIPTIONS_LENGTH = 500;
		public static readonly int MAX_TEXT_LENGTH = 100;


		public static readonly int IMAGE_PICKER_ID_PRUNING = 15;
		public static readonly int IMAGE_PICKER_ID_EXTR = 255;

		public static readonly int IMAGE_PICKER_WALL_NEW = 155;

		public static readonly int IMAGE_PICKER_CAMERA_ID_OFFSET = 1000;


		public static readonly float GARBAGE_LIST_ROW_HEIGHT_IPHONE = 64.0f;

		public static readonly float GARBAGE_LIST_ROW_HEIGHT_IPAD = 100.0f;

		public static readonly float POPOVER_WIDTH = 400.0f;

		public static readonly float POPOVER_HEIGHT = 550.0f;

		public static readonly int WALL_MAX_ITEM_PER_PAGE = 20;
		public static readonly int WALL_MAX_IMAGE_WIDTH = 300;
		public static readonly int WALL_MAX_IMAGE_HEIGHT = 300;

		public static readonly float WALL_COMPRESSION_QUALITY_IOS = 1.0f;
    }
}

/*
 * Static settings read by the analytics code. They hold one tracker id and, for each screen, a
 * flag paired with the page name that screen is reported under. Every flag shown is true.
 */
namespace Core_2
{
	/// <summary>
	/// The analytics tracker id, and for each tracked screen whether it is tracked and the page
	/// name it is tracked under.
	/// </summary>
	public static class AnalyticsStaticConfig
	{
		/// <summary>
		/// The fields are static readonly rather than const, so their values are read at run time
		/// and not copied into the code that uses them.
		/// </summary>
		public static readonly string ANALYTICS_TRACK_ID = "<ANALYTICS_TRACK_ID>";

		/// <summary>
		/// Each *_ENABLED flag is followed by its page-name string. The string is the name
		/// reported, so editing it changes how that screen appears in analytics from then on.
		/// </summary>
		public static readonly bool CALENDAR_ENABLED = true;
		public static readonly string CALENDAR = "Calendar";
		public static readonly bool COMPOST_INFO_ENABLED = true;
		public static readonly string COMPOST_INFO = "Compost Info";
		public static readonly bool COMPOST_REPORT_ENABLED = true;
		public static readonly string COMPOST_REPORT = "Compost Report";
		public static readonly bool COMPOST_REQUEST_ENABLED = true;
		public static readonly string COMPOST_REQUEST = "Compost Request";
		public static readonly bool DICTIONARY_ENABLED = true;
		public static readonly string DICTIONARY = "Dictionary";
		public static readonly bool GAME_LIST_ENABLED = true;
		public static readonly string GAME_LIST = "Game List";
		public static readonly bool HOME_PAGE_ENABLED = true;
		public static readonly string HOME_PAGE = "Home Page";
		public static readonly bool INFO_CONDITIONS_ENABLED = true;
		public static readonly string INFO_CONDITIONS = "Info Conditions";
		/// <summary>
		/// The QUANEFEN_* entries are tracked under names starting "Quanefen", which keeps them
		/// grouped apart from the other screens in reports.
		/// </summary>
		public static readonly bool QUANEFEN_DISTRIBUTOR_ENABLED = true;
		public static readonly string QUANEFEN_DISTRIBUTOR = "Quanefen Distributor";
		public static readonly bool QUANEFEN_ECO_ISLAND_ENABLED = true;
		public static readonly string QUANEFEN_ECO_ISLAND = "Quanefen Eco Island";
		public static readonly bool QUANEFEN_GARBAGE_ENABLED = true;
		public static readonly string QUANEFEN_GARBAGE = "Quanefen Garbage";
		public static readonly bool QUANEFEN_HOME_PAGE_ENABLED = true;
		public static readonly string QUANEFEN_HOME_PAGE = "Quanefen Home Page";
		public static readonly bool QUANEFEN_INVOICE_DETAIL_ENABLED = true;
		public static readonly string QUANEFEN_INVOICE_DETAIL = "Quanefen Invoice Detail";
		public static readonly bool QUANEFEN_INVOICE_LIST_DONE_ENABLED = true;
		public static readonly string QUANEFEN_INVOICE_LIST_DONE = "Quanefen Invoice List Done";
		public static readonly bool QUANEFEN_INVOICE_LIST_PARTIAL_ENABLED = true;
		public static readonly string QUANEFEN_INVOICE_LIST_PARTIAL = "Quanefen Invoice List Partial";
		public static readonly bool QUANEFEN_LOGIN_ENABLED = true;
		public static readonly string QUANEFEN_LOGIN = "Quanefen Login";
		public static readonly bool QUANEFEN_RESET_PASSWORD_ENABLED = true;
		public static readonly string QUANEFEN_RESET_PASSWORD = "Quanefen Reset Password";
		public static readonly bool QUANEFEN_SIGNUP_ENABLED = true;
		public static readonly string QUANEFEN_SIGNUP = "Quanefen Signup";
		public static readonly bool QUANEFEN_TOOLS_ENABLED = true;
		public static readonly string QUANEFEN_TOOLS = "Quanefen Tools";
		/// <summary>
		/// USE_MODE and the WALL_* entries follow the same flag-then-name pattern, with both wall
		/// screens tracked separately.
		/// </summary>
		public static readonly bool USE_MODE_ENABLED = true;
		public static readonly string USE_MODE = "Use Mode";
		public static readonly bool WALL_LIST_ENABLED = true;
		public static readonly string WALL_LIST = "Wall List";
		public static readonly bool WALL_MY_ITEMS_ENABLED = true;
		public static readonly string WALL_MY_ITEMS = "Wall My Items";
		/// <summary>
		/// This flag pairs with RECOVER_USERNAME on the next line. The two identifiers do not share
		/// a stem, so a search for one will not find the other.
		/// </summary>
		public static readonly bool QUANEFEN_USERNAME_FORGOT_ENABLED = true;
		public static readonly string RECOVER_USERNAME = "Recover Username";
	}
}

#pragma warning disable 1591

namespace QuaroTix {
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0d0011
			public const int abc_config_activityDefaultDur = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int abc_config_activityShortDur = 2131558418;
			
			// aapt resource value: 0x7f0d0008
			public const int app_bar_elevation_anim_duration = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int bottom_sheet_slide_duration = 2131558409;
			
			// aapt resource value: 0x7f0d0005
			public const int cancel_button_image_alpha = 2131558405;
			
			// aapt resource value: 0x7f0d0013
			public const int config_tooltipAnimTime = 2131558419;
			
			// aapt resource value: 0x7f0d0007
			public const int design_snackbar_text_max_lines = 2131558407;
			
			// aapt resource value: 0x7f0d000a
			public const int design_tab_indicator_anim_duration_ms = 2131558410;
			
			// aapt resource value: 0x7f0d0014
			public const int google_play_services_version = 2131558420;
			
			// aapt resource value: 0x7f0d000b
			public const int hide_password_duration = 2131558411;
			
			// aapt resource value: 0x7f0d0000
			public const int mr_cast_volume_slider_layout_animation_duration_ms = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int mr_update_routes_delay_ms = 2131558404;
			
			// aapt resource value: 0x7f0d000c
			public const int mtrl_btn_anim_delay_ms = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int mtrl_btn_anim_duration_ms = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int mtrl_chip_anim_duration = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int mtrl_tab_indicator_anim_duration_ms = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int show_password_duration = 2131558416;
			
			// aapt resource value: 0x7f0d0006
			public const int status_bar_notification_info_maxnum = 2131558406;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f060000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int fast_out_slow_in = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int mr_fast_out_slow_in = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int mr_linear_out_slow_in = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int mtrl_fast_out_linear_in = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int mtrl_fast_out_slow_in = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int mtrl_linear = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int mtrl_linear_out_slow_in = 2131099660;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_cascading_menu_item_layout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int abc_tooltip = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int activity_navigation_drawer = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int amu_info_window = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int amu_text_bubble = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int amu_webview = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int BottomTabLayout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int browser_actions_context_menu_page = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int browser_actions_context_menu_row = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int Calendar = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int Center = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int Compost = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int CompostForm = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int CompostReport = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int CompostRequest = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int Config = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int ConfigPage = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ConnectionError = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int custom_dialog = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int DayByDayCalendarItemLayout = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int DayByDayCalendarLayout = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int design_bottom_navigation_item = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int design_bottom_sheet_dialog = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int design_layout_snackbar = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int design_layout_snackbar_include = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int design_layout_tab_icon = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int design_layout_tab_text = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int design_menu_item_action_area = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int design_navigation_item = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int design_navigation_item_header = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int design_navigation_item_separator = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int design_navigation_item_subheader = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int design_navigation_menu = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int design_navigation_menu_item = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int design_text_input_password_icon = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int DialogFilterDistance = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int DialogOptions = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int DialogOptionsType2 = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int DialogSendEmail = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int drawer_list_item = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int EcoAdvice = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int FallbackTabbarDoNotUse = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int FallbackToolbarDoNotUse = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int FlyoutContent = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int FormBulky = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int FormcheckPrivacy = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int FormDescriptionGroup = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int FormExtraordinary = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int FormFooter = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int FormHeader = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int FormImagePicker = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int FormPruning = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int FormQuestion = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int FormSubmitButton = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int FormTypeGroup = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int FormUserDataGroup = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int FormWarning = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int FormWhereWhen = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int FullScreenImage = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int GameListRow = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int GarbageListRow = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int GarbageListRow2 = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int GarbageType = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int GarbageTypeHowBox = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int GarbageTypeListRow = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int GarbageTypeModeBox = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int GarbageTypeNoListBox = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int GarbageTypeWarningListBox = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int GarbageTypeYesListBox = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int HtmlContent = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int ImageAnSubtitleTypeRow = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int ImagePickerSpanLayout = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int Item_MySegnalation = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int Item_MySegnalationDetailImage = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int loading = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int loadingimage = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int loadingprogress = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int M1_ConfigurationChooseCityLayout = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int M1_ConfigurationGarbageTypeListLayout = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int M1_ConfigurationLandingLayout = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int M1_ConfigurationTermsLayout = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int M1_FragmentShowerWrapperLayout = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int M1_HomeLayout = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int M1_Item_CategoryGarbage = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int M1_Item_DictionaryGarbageListRow = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int M1_Item_GarbagePick = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int M1_Item_NewsNotificationLayout = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int M1_Item_Tablet_GarbagePick = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int M1_Item_Tablet_NewsNotificationLayout = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int M1_MapSuggestionMarkerLayout = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int M1_PullToRefreshList = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int M1_ReminderNewsLayout = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int M1_SuggestGarbageLayout = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int M1_Tablet_ConfigurationGarbageTypeListLayout = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int M1_Tablet_ConfigurationLandingLayout = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int M1_Tablet_ConfigurationTermsLayout = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int M1_Tablet_HomeLayout = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int M1_Tablet_Item_CategoryGarbage = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int M1_WebViewGenericLayout = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int Main = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int MarkerInfoWindow = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int mr_cast_dialog = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int mr_cast_group_item = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int mr_cast_group_volume_item = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int mr_cast_header_item = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int mr_cast_media_metadata = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int mr_cast_route_item = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int mr_chooser_dialog = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int mr_chooser_list_item = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int mr_controller_material_dialog_b = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int mr_controller_volume_item = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int mr_picker_dialog = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int mr_picker_header_item = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int mr_picker_route_item = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int mr_playback_control = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int mr_volume_control = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int mtrl_layout_snackbar = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int mtrl_layout_snackbar_include = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int MySegnalationDetailLayout = 2130903184;
			
			// aapt resource value: 0x7f030091
			public const int notification_action = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int notification_action_tombstone = 2130903186;
			
			// aapt resource value: 0x7f030093
			public const int notification_media_action = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int notification_media_cancel_action = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int notification_template_big_media = 2130903189;
			
			// aapt resource value: 0x7f030096
			public const int notification_template_big_media_custom = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int notification_template_big_media_narrow = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int notification_template_big_media_narrow_custom = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int notification_template_custom_big = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int notification_template_icon_group = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int notification_template_lines_media = 2130903195;
			
			// aapt resource value: 0x7f03009c
			public const int notification_template_media = 2130903196;
			
			// aapt resource value: 0x7f03009d
			public const int notification_template_media_custom = 2130903197;
			
			// aapt resource value: 0x7f03009e
			public const int notification_template_part_chronometer = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int notification_template_part_time = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int onesignal_bgimage_notif_layout = 2130903200;
			
			// aapt resource value: 0x7f0300a1
			public const int ProductLayout = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int ptrsharp_header = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int PullToRefreshList = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int RootLayout = 2130903204;
			
			// aapt resource value: 0x7f0300a5
			public const int select_dialog_item_material = 2130903205;
			
			// aapt resource value: 0x7f0300a6
			public const int select_dialog_multichoice_material = 2130903206;
			
			// aapt resource value: 0x7f0300a7
			public const int select_dialog_singlechoice_material = 2130903207;
			
			// aapt resource value: 0x7f0300a8
			public const int ShellContent = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int SLGenericListLayout = 2130903209;
			
			// aapt resource value: 0x7f0300aa
			public const int Quanefen_ChangePasswordLayout = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int Quanefen_ConnectionLostLayout = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int Quanefen_DialogLayout = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int Quanefen_EmptyListLayout = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int Quanefen_Item_ActiveContract = 2130903214;
			
			// aapt resource value: 0x7f0300af
			public const int Quanefen_Item_AutoDistributor = 2130903215;
			
			// aapt resource value: 0x7f0300b0
			public const int Quanefen_Item_Bill = 2130903216;
			
			// aapt resource value: 0x7f0300b1
			public const int Quanefen_Item_CityLayout = 2130903217;
			
			// aapt resource value: 0x7f0300b2
			public const int Quanefen_Item_EcoIsland = 2130903218;
			
			// aapt resource value: 0x7f0300b3
			public const int Quanefen_Item_Garbage = 2130903219;
			
			// aapt resource value: 0x7f0300b4
			public const int Quanefen_Item_PaymentRate = 2130903220;
			
			// aapt resource value: 0x7f0300b5
			public const int Quanefen_Item_RentTools = 2130903221;
			
			// aapt resource value: 0x7f0300b6
			public const int Quanefen_Item_StatsCount = 2130903222;
			
			// aapt resource value: 0x7f0300b7
			public const int Quanefen_LoginLayout = 2130903223;
			
			// aapt resource value: 0x7f0300b8
			public const int Quanefen_MyActiveContractLayout = 2130903224;
			
			// aapt resource value: 0x7f0300b9
			public const int Quanefen_PaymentDetailLayout = 2130903225;
			
			// aapt resource value: 0x7f0300ba
			public const int Quanefen_PaymentDoneSuccessLayout = 2130903226;
			
			// aapt resource value: 0x7f0300bb
			public const int Quanefen_RegistrationLayout = 2130903227;
			
			// aapt resource value: 0x7f0300bc
			public const int Quanefen_Tablet_ChangePasswordLayout = 2130903228;
			
			// aapt resource value: 0x7f0300bd
			public const int Quanefen_Tablet_Item_ActiveContract = 2130903229;
			
			// aapt resource value: 0x7f0300be
			public const int Quanefen_Tablet_Item_AutoDistributor = 2130903230;
			
			// aapt resource value: 0x7f0300bf
			public const int Quanefen_Tablet_Item_Bill = 2130903231;
			
			// aapt resource value: 0x7f0300c0
			public const int Quanefen_Tablet_Item_EcoIsland = 2130903232;
			
			// aapt resource value: 0x7f0300c1
			public const int Quanefen_Tablet_Item_Garbage = 2130903233;
			
			// aapt resource value: 0x7f0300c2
			public const int Quanefen_Tablet_Item_PaymentRate = 2130903234;
			
			// aapt resource value: 0x7f0300c3
			public const int Quanefen_Tablet_Item_RentTools = 2130903235;
			
			// aapt resource value: 0x7f0300c4
			public const int Quanefen_Tablet_Item_StatsCount = 2130903236;
			
			// aapt resource value: 0x7f0300c5
			public const int Quanefen_Tablet_LoginLayout = 2130903237;
			
			// aapt resource value: 0x7f0300c6
			public const int Quanefen_Tablet_MyActiveContractLayout = 2130903238;
			
			// aapt resource value: 0x7f0300c7
			public const int Quanefen_Tablet_PaymentDetailLayout = 2130903239;
			
			// aapt resource value: 0x7f0300c8
			public const int Quanefen_Tablet_RecoverPasswordLayout = 2130903240;
			
			// aapt resource value: 0x7f0300c9
			public const int Quanefen_Tablet_RegistrationLayout = 2130903241;
			
			// aapt resource value: 0x7f0300ca
			public const int Quanefen_UsernameForgot_Tablet_Layout = 2130903242;
			
			// aapt resource value: 0x7f0300cb
			public const int Quanefen_WebViewPreview = 2130903243;
			
			// aapt resource value: 0x7f0300cc
			public const int QuanefenRecoverPasswordLayout = 2130903244;
			
			// aapt resource value: 0x7f0300cd
			public const int Sotfline_UsernameForgotLayout = 2130903245;
			
			// aapt resource value: 0x7f0300ce
			public const int support_simple_spinner_dropdown_item = 2130903246;
			
			// aapt resource value: 0x7f0300cf
			public const int SystemConfiguration = 2130903247;
			
			// aapt resource value: 0x7f0300d0
			public const int Tabbar = 2130903248;
			
			// aapt resource value: 0x7f0300d1
			public const int TabLayout = 2130903249;
			
			// aapt resource value: 0x7f0300d2
			public const int Tablet_DayByDayCalendarItemLayout = 2130903250;
			
			// aapt resource value: 0x7f0300d3
			public const int Tablet_DayByDayCalendarLayout = 2130903251;
			
			// aapt resource value: 0x7f0300d4
			public const int TestLayout = 2130903252;
			
			// aapt resource value: 0x7f0300d5
			public const int Toolbar = 2130903253;
			
			// aapt resource value: 0x7f0300d6
			public const int VoidRow = 2130903254;
			
			// aapt resource value: 0x7f0300d7
			public const int WallItem = 2130903255;
			
			// aapt resource value: 0x7f0300d8
			public const int WallItemBook = 2130903256;
			
			// aapt resource value: 0x7f0300d9
			public const int WallNewItem = 2130903257;
			
			// aapt resource value: 0x7f0300da
			public const int WallReservationRowType = 2130903258;
			
			// aapt resource value: 0x7f0300db
			public const int WebViewLayout = 2130903259;
			
			// aapt resource value: 0x7f0300dc
			public const int WeekDaysLine = 2130903260;
			
			// aapt resource value: 0x7f0300dd
			public const int XamarinFormsShowerLayout = 2130903261;
			
			// aapt resource value: 0x7f0300de
			public const int ZoneInfoRow = 2130903262;
			
			// aapt resource value: 0x7f0300df
			public const int zxingscanneractivitylayout = 2130903263;
			
			// aapt resource value: 0x7f0300e0
			public const int zxingscannerfragmentlayout = 2130903264;
			
			// aapt resource value: 0x7f0300e1
			public const int ActiveContractListRow = 2130903265;
			
			// aapt resource value: 0x7f0300e2
			public const int ActiveContractListRowTablet = 2130903266;
			
			// aapt resource value: 0x7f0300e3
			public const int activity_call_service = 2130903267;
			
			// aapt resource value: 0x7f0300e4
			public const int activity_home_main = 2130903268;
			
			// aapt resource value: 0x7f0300e5
			public const int activity_home_main_tablet = 2130903269;
			
			// aapt resource value: 0x7f0300e6
			public const int activity_suggestgarbage = 2130903270;
			
			// aapt resource value: 0x7f0300e7
			public const int activity_wall_item_book = 2130903271;
			
			// aapt resource value: 0x7f0300e8
			public const int calendar_layout = 2130903272;
			
			// aapt resource value: 0x7f0300e9
			public const int CategoriesSelectListActivity = 2130903273;
			
			// aapt resource value: 0x7f0300ea
			public const int CategoriesSelectListActivity_Tablet = 2130903274;
			
			// aapt resource value: 0x7f0300eb
			public const int ChooseCityOnMapActivity = 2130903275;
			
			// aapt resource value: 0x7f0300ec
			public const int CompostForm_CompostRequestFragment = 2130903276;
			
			// aapt resource value: 0x7f0300ed
			public const int CompostMainLayout = 2130903277;
			
			// aapt resource value: 0x7f0300ee
			public const int CompostReport_QuestionElement = 2130903278;
			
			// aapt resource value: 0x7f0300ef
			public const int CompostReportFragment = 2130903279;
			
			// aapt resource value: 0x7f0300f0
			public const int configuration_landing_page_layout = 2130903280;
			
			// aapt resource value: 0x7f0300f1
			public const int configuration_landing_page_layout_tablet = 2130903281;
			
			// aapt resource value: 0x7f0300f2
			public const int days_calendar_row = 2130903282;
			
			// aapt resource value: 0x7f0300f3
			public const int dbdlayout = 2130903283;
			
			// aapt resource value: 0x7f0300f4
			public const int dialog_inapp_message = 2130903284;
			
			// aapt resource value: 0x7f0300f5
			public const int EcoAdvice_Bar_Layout = 2130903285;
			
			// aapt resource value: 0x7f0300f6
			public const int EcoIslandListRow = 2130903286;
			
			// aapt resource value: 0x7f0300f7
			public const int EcoIslandListRowTablet = 2130903287;
			
			// aapt resource value: 0x7f0300f8
			public const int edit_profile_change_password_phone = 2130903288;
			
			// aapt resource value: 0x7f0300f9
			public const int edit_profile_change_password_tablet = 2130903289;
			
			// aapt resource value: 0x7f0300fa
			public const int empty = 2130903290;
			
			// aapt resource value: 0x7f0300fb
			public const int Frag_Images_list = 2130903291;
			
			// aapt resource value: 0x7f0300fc
			public const int Frag_Images_list_empty = 2130903292;
			
			// aapt resource value: 0x7f0300fd
			public const int Frag_Quanefen_Autodistributor_list_Item = 2130903293;
			
			// aapt resource value: 0x7f0300fe
			public const int Frag_Quanefen_Autodistributor_list_Item_Tablet = 2130903294;
			
			// aapt resource value: 0x7f0300ff
			public const int Frag_Quanefen_Connection_Error = 2130903295;
			
			// aapt resource value: 0x7f030100
			public const int Frag_Quanefen_Payment_detail = 2130903296;
			
			// aapt resource value: 0x7f030101
			public const int Frag_Quanefen_Payment_detail_list_Item = 2130903297;
			
			// aapt resource value: 0x7f030102
			public const int Frag_Quanefen_Payment_detail_list_Item_Tablet = 2130903298;
			
			// aapt resource value: 0x7f030103
			public const int Frag_Quanefen_Payment_detail_Tablet = 2130903299;
			
			// aapt resource value: 0x7f030104
			public const int Frag_Quanefen_Payment_done_list_Item = 2130903300;
			
			// aapt resource value: 0x7f030105
			public const int Frag_Quanefen_Payment_done_list_Item_Tablet = 2130903301;
			
			// aapt resource value: 0x7f030106
			public const int Frag_WebView = 2130903302;
			
			// aapt resource value: 0x7f030107
			public const int FragmentShower = 2130903303;
			
			// aapt resource value: 0x7f030108
			public const int galleryFullImageView = 2130903304;
			
			// aapt resource value: 0x7f030109
			public const int GamesListRow = 2130903305;
			
			// aapt resource value: 0x7f03010a
			public const int GarbageList2 = 2130903306;
			
			// aapt resource value: 0x7f03010b
			public const int GarbageListActivity = 2130903307;
			
			// aapt resource value: 0x7f03010c
			public const int GarbageListRowTablet = 2130903308;
			
			// aapt resource value: 0x7f03010d
			public const int get_covered_cities_list_main = 2130903309;
			
			// aapt resource value: 0x7f03010e
			public const int get_covered_cities_list_main_tablet = 2130903310;
			
			// aapt resource value: 0x7f03010f
			public const int groupServiceRowlayout = 2130903311;
			
			// aapt resource value: 0x7f030110
			public const int InfoUseModeLayout = 2130903312;
			
			// aapt resource value: 0x7f030111
			public const int InfoWindow = 2130903313;
			
			// aapt resource value: 0x7f030112
			public const int InfoWindow_Template = 2130903314;
			
			// aapt resource value: 0x7f030113
			public const int item_category_list_layout = 2130903315;
			
			// aapt resource value: 0x7f030114
			public const int LayoutMySegnalationsDetailSmartphone = 2130903316;
			
			// aapt resource value: 0x7f030115
			public const int LayoutNotificationsAndNews = 2130903317;
			
			// aapt resource value: 0x7f030116
			public const int legal_layout = 2130903318;
			
			// aapt resource value: 0x7f030117
			public const int list_city_row = 2130903319;
			
			// aapt resource value: 0x7f030118
			public const int list_item_city_config = 2130903320;
			
			// aapt resource value: 0x7f030119
			public const int list_notification_news_item = 2130903321;
			
			// aapt resource value: 0x7f03011a
			public const int list_notification_news_item_tablet = 2130903322;
			
			// aapt resource value: 0x7f03011b
			public const int listrow_garbage_type_list = 2130903323;
			
			// aapt resource value: 0x7f03011c
			public const int listrow_garbage_type_list_tablet = 2130903324;
			
			// aapt resource value: 0x7f03011d
			public const int loading_dialog = 2130903325;
			
			// aapt resource value: 0x7f03011e
			public const int lv_layout = 2130903326;
			
			// aapt resource value: 0x7f03011f
			public const int main_wall = 2130903327;
			
			// aapt resource value: 0x7f030120
			public const int no_list_item_wall_cell = 2130903328;
			
			// aapt resource value: 0x7f030121
			public const int optionsAddPostDialog = 2130903329;
			
			// aapt resource value: 0x7f030122
			public const int PushMessageLayout = 2130903330;
			
			// aapt resource value: 0x7f030123
			public const int QuanefenHomeLayout = 2130903331;
			
			// aapt resource value: 0x7f030124
			public const int QuanefenHomeLayout_T = 2130903332;
			
			// aapt resource value: 0x7f030125
			public const int quanefenLayout = 2130903333;
			
			// aapt resource value: 0x7f030126
			public const int quanefenLayoutTablet = 2130903334;
			
			// aapt resource value: 0x7f030127
			public const int QuanefenStatsViewVsecond = 2130903335;
			
			// aapt resource value: 0x7f030128
			public const int QuanefenStatsViewVsecond_T = 2130903336;
			
			// aapt resource value: 0x7f030129
			public const int recover_password_screen = 2130903337;
			
			// aapt resource value: 0x7f03012a
			public const int recover_username_screen = 2130903338;
			
			// aapt resource value: 0x7f03012b
			public const int RecoverPasswordView = 2130903339;
			
			// aapt resource value: 0x7f03012c
			public const int RegistrationView = 2130903340;
			
			// aapt resource value: 0x7f03012d
			public const int ReminderListLayout = 2130903341;
			
			// aapt resource value: 0x7f03012e
			public const int row_mysegnalation_detail = 2130903342;
			
			// aapt resource value: 0x7f03012f
			public const int search_message_list_row = 2130903343;
			
			// aapt resource value: 0x7f030130
			public const int settings_layout = 2130903344;
			
			// aapt resource value: 0x7f030131
			public const int tablet_dbdlayout = 2130903345;
			
			// aapt resource value: 0x7f030132
			public const int tablet_row_days_cal = 2130903346;
			
			// aapt resource value: 0x7f030133
			public const int TabletRecoverPasswordView = 2130903347;
			
			// aapt resource value: 0x7f030134
			public const int TabletRegistrationView = 2130903348;
			
			// aapt resource value: 0x7f030135
			public const int terms_and_privacy_layout = 2130903349;
			
			// aapt resource value: 0x7f030136
			public const int terms_and_privacy_layout_tablet = 2130903350;
			
			// aapt resource value: 0x7f030137
			public const int ToolsForRentListRow = 2130903351;
			
			// aapt resource value: 0x7f030138
			public const int ToolsForRentListRowTablet = 2130903352;
			
			// aapt resource value: 0x7f030139
			public const int wall = 2130903353;
			
			// aapt resource value: 0x7f03013a
			public const int wall_item = 2130903354;
			
			// aapt resource value: 0x7f03013b
			public const int wall_item_cell = 2130903355;
			
			// aapt resource value: 0x7f03013c
			public const int wall_reservation_list_row = 2130903356;
			
			// aapt resource value: 0x7f03013d
			public const int wall_select_distance_screen = 2130903357;
			
			// aapt resource value: 0x7f03013e
			public const int wallItemOptionsDialog = 2130903358;
			
			// aapt resource value: 0x7f03013f
			public const int wallMyItemListItem = 2130903359;
			
			// aapt resource value: 0x7f030140
			public const int wallMyListView = 2130903360;
			
			// aapt resource value: 0x7f030141
			public const int WallReservationList = 2130903361;
			
			// aapt resource value: 0x7f030142
			public const int WallReservationOptionDialogFragment = 2130903362;
			
			// aapt resource value: 0x7f030143
			public const int WallSendEmailDialogFragment = 2130903363;
			
			// aapt resource value: 0x7f030144
			public const int wallVoidListItem = 2130903364;
			
			// aapt resource value: 0x7f030145
			public const int webview_generic = 2130903365;
			
			// aapt resource value: 0x7f030146
			public const int webViewFragmentActivityLayout = 2130903366;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f100000
			public const int dictionary_menu = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int M1_SearchGarbageMenu = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int navigation_drawer = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int open_garbagelist_menu = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int search_garbage_menu = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int Quanefen_item_menu = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int quanefen_menu_contractschoose = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int quanefen_menu_logout = 2131755015;
			
			// aapt resource value: 0x7f100008
			public const int wall_item_menu = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int wall_menu = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int wall_my_items_menu = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int garbagelist = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int GarbageMenu = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int main = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int main_wall_menu = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int Menu_Quanefen_Contract = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int SearchMenu = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int wall = 2131755025;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f080000
			public const int amu_ballon_gx_prefix = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int amu_basic_folder = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int amu_basic_placemark = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int amu_cdata = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int amu_default_balloon = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int amu_document_nest = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int amu_draw_order_ground_overlay = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int amu_extended_data = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int amu_ground_overlay = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int amu_ground_overlay_color = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int amu_inline_style = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int amu_multigeometry_placemarks = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int amu_multiple_placemarks = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int amu_nested_folders = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int amu_nested_multigeometry = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int amu_poly_style_boolean_alpha = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int amu_poly_style_boolean_numeric = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int amu_unknwown_folder = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int amu_unsupported = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int amu_visibility_ground_overlay = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int consumer_onesignal_keep = 2131230740;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f0a0000
			public const int calendar_day_text_selected = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int calendar_legend_diviser_line_color = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int colorBlack = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int colorWhite = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int dropbox_color = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int el_cunico_second_color = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int filter_button_color = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int quanefenblue = 2131361799;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0b0000
			public const int calendar_box_corner_width = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int calendar_box_margin = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int calendar_box_side_size = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int calendar_legend_diviser_line_margin = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int calendar_legend_diviser_line_width = 2131427332;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int mp_icon_1 = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int mp_icon_10 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int mp_icon_11 = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int mp_icon_12 = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int mp_icon_13 = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int mp_icon_14 = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int mp_icon_15 = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int mp_icon_16 = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int mp_icon_17 = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int mp_icon_18 = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int mp_icon_19 = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int mp_icon_2 = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int mp_icon_20 = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int mp_icon_21 = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int mp_icon_22 = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int mp_icon_23 = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int mp_icon_24 = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int mp_icon_25 = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int mp_icon_26 = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int mp_icon_27 = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int mp_icon_28 = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int mp_icon_29 = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int mp_icon_3 = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int mp_icon_30 = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int mp_icon_31 = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int mp_icon_32 = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int mp_icon_33 = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int mp_icon_34 = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int mp_icon_35 = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int mp_icon_36 = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int mp_icon_37 = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int mp_icon_38 = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int mp_icon_39 = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int mp_icon_4 = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int mp_icon_40 = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int mp_icon_41 = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int mp_icon_42 = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int mp_icon_43 = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int mp_icon_44 = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int mp_icon_45 = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int mp_icon_46 = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int mp_icon_47 = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int mp_icon_48 = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int mp_icon_5 = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int mp_icon_6 = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int mp_icon_7 = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int mp_icon_8 = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int mp_icon_9 = 2131492911;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace QuaroTix {
	
	
	/// <summary>Resource designer class</summary>
	public partial class Resource {
		
		public partial class String {
			
			public const int ApplicationName = 2131296349;
			
			public const int Hello = 2131296348;
			
			public const int HourOfRecovery = 2131296794;
			
			public const int LeaveFeedback = 2131296793;
			
			public const int PersonalInfo = 2131296795;
			
			public const int SegnalationDescription = 2131296798;
			
			public const int SegnalationLocation = 2131296797;
			
			public const int SegnelationType = 2131296796;
			
			public const int TitleMySegnalations = 2131296792;
			
			public const int abc_action_bar_home_description = 2131296295;
			
			public const int abc_action_bar_up_description = 2131296296;
			
			public const int abc_action_menu_overflow_description = 2131296297;
			
			public const int abc_action_mode_done = 2131296298;
			
			public const int abc_activity_chooser_view_see_all = 2131296299;
			
			public const int abc_activitychooserview_choose_application = 2131296300;
			
			public const int abc_capital_off = 2131296301;
			
			public const int abc_capital_on = 2131296302;
			
			public const int abc_menu_alt_shortcut_label = 2131296303;
			
			public const int abc_menu_ctrl_shortcut_label = 2131296304;
			
			public const int abc_menu_delete_shortcut_label = 2131296305;
			
			public const int abc_menu_enter_shortcut_label = 2131296306;
			
			public const int abc_menu_function_shortcut_label = 2131296307;
			
			public const int abc_menu_meta_shortcut_label = 2131296308;
			
			public const int abc_menu_shift_shortcut_label = 2131296309;
			
			public const int abc_menu_space_shortcut_label = 2131296310;
			
			public const int abc_menu_sym_shortcut_label = 2131296311;
			
			public const int abc_prepend_shortcut_label = 2131296312;
			
			public const int abc_search_hint = 2131296313;
			
			public const int abc_searchview_description_clear = 2131296314;
			
			public const int abc_searchview_description_query = 2131296315;
			
			public const int abc_searchview_description_search = 2131296316;
			
			public const int abc_searchview_description_submit = 2131296317;
			
			public const int abc_searchview_description_voice = 2131296318;
			
			public const int abc_shareactionprovider_share_with = 2131296319;
			
			public const int abc_shareactionprovider_share_with_application = 2131296320;
			
			public const int abc_toolbar_collapse_description = 2131296321;
			
			public const int accept = 2131296372;
			
			public const int address = 2131296526;
			
			public const int address_caption = 2131296539;
			
			public const int alert_report_missing_msg = 2131296424;
			
			public const int alert_report_missing_title = 2131296423;
			
			public const int allweeks = 2131296791;
			
			public const int and = 2131296374;
			
			public const int and_conjuction = 2131296789;
			
			public const int app_name = 2131296358;
			
			public const int app_tagline = 2131296359;
			
			public const int appbar_scrolling_view_behavior = 2131296282;
			
			public const int back = 2131296370;
			
			public const int binding = 2131296533;
			
			public const int bottom_sheet_behavior = 2131296283;
			
			public const int bulky = 2131296517;
			
			public const int bulky_address_footer = 2131296476;
			
			public const int bulky_address_placeholder = 2131296475;
			
			public const int bulky_description = 2131296477;
			
			public const int bulky_description_error = 2131296478;
			
			public const int bulky_header_message = 2131296474;
			
			public const int bulky_header_title = 2131296473;
			
			public const int bulky_image_description_error = 2131296619;
			
			public const int bulky_warning_title = 2131296472;
			
			public const int calendar_footer_subtitle = 2131296445;
			
			public const int calendar_footer_title = 2131296444;
			
			public const int cancel = 2131296364;
			
			public const int categories = 2131296382;
			
			public const int category_select_info = 2131296392;
			
			public const int category_select_placeholder = 2131296395;
			
			public const int category_select_title = 2131296396;
			
			public const int character_counter_content_description = 2131296284;
			
			public const int character_counter_pattern = 2131296285;
			
			public const int close = 2131296363;
			
			public const int common_google_play_services_enable_button = 2131296326;
			
			public const int common_google_play_services_enable_text = 2131296327;
			
			public const int common_google_play_services_enable_title = 2131296328;
			
			public const int common_google_play_services_install_button = 2131296329;
			
			public const int common_google_play_services_install_text = 2131296330;
			
			public const int common_google_play_services_install_title = 2131296331;
			
			public const int common_google_play_services_notification_channel_name = 2131296332;
			
			public const int common_google_play_services_notification_ticker = 2131296333;
			
			public const int common_google_play_services_unknown_issue = 2131296325;
			
			public const int common_google_play_services_unsupported_text = 2131296334;
			
			public const int common_google_play_services_update_button = 2131296335;
			
			public const int common_google_play_services_update_text = 2131296336;
			
			public const int common_google_play_services_update_title = 2131296337;
			
			public const int common_google_play_services_updating_text = 2131296338;
			
			public const int common_google_play_services_wear_update_text = 2131296339;
			
			public const int common_open_on_phone = 2131296340;
			
			public const int common_signin_button_text = 2131296341;
			
			public const int common_signin_button_text_long = 2131296342;
			
			public const int compost_answers_footer = 2131296508;
			
			public const int compost_period_caption = 2131296514;
			
			public const int compost_period_footer = 2131296513;
			
			public const int compost_period_header = 2131296512;
			
			public const int compost_question_caption = 2131296509;
			
			public const int compost_question_header = 2131296507;
			
			public const int compost_question_validate_error = 2131296515;
			
			public const int compost_report_btn = 2131296500;
			
			public const int compost_report_header_message = 2131296503;
			
			public const int compost_report_header_title = 2131296502;
			
			public const int compost_report_title = 2131296501;
			
			public const int compost_request_btn = 2131296498;
			
			public const int compost_request_header_message = 2131296505;
			
			public const int compost_request_header_title = 2131296504;
			
			public const int compost_request_title = 2131296499;
			
			public const int compost_request_user_info_header = 2131296506;
			
			public const int compost_tap_to_answer = 2131296516;
			
			public const int conf_mode_days_message = 2131296430;
			
			public const int conf_mode_days_title = 2131296429;
			
			public const int conf_mode_hours_message = 2131296428;
			
			public const int conf_mode_hours_title = 2131296427;
			
			public const int conf_mode_retract_messagge = 2131296432;
			
			public const int conf_mode_retract_title = 2131296431;
			
			public const int conf_mode_title = 2131296426;
			
			public const int configurationCompleteText = 2131296399;
			
			public const int confirm = 2131296360;
			
			public const int connection_error_message = 2131296558;
			
			public const int connection_error_reload = 2131296559;
			
			public const int conpost_description_caption = 2131296510;
			
			public const int conpost_description_placeholder = 2131296511;
			
			public const int contact_time_caption = 2131296520;
			
			public const int contact_time_header = 2131296538;
			
			public const int default_web_client_id = 2131296352;
			
			public const int description = 2131296530;
			
			public const int description_placeholder = 2131296531;
			
			public const int description_too_long = 2131296550;
			
			public const int description_too_short = 2131296551;
			
			public const int dialog_no = 2131296784;
			
			public const int dialog_yes = 2131296783;
			
			public const int dictionary_title = 2131296420;
			
			public const int dom = 2131296442;
			
			public const int drawer_close = 2131296379;
			
			public const int drawer_open = 2131296378;
			
			public const int email = 2131296528;
			
			public const int email_placeholder = 2131296529;
			
			public const int email_regex_error = 2131296537;
			
			public const int email_send_dialog_title = 2131296615;
			
			public const int email_send_success = 2131296613;
			
			public const int email_text_hint = 2131296612;
			
			public const int email_text_too_long = 2131296552;
			
			public const int email_text_too_short = 2131296553;
			
			public const int error = 2131296365;
			
			public const int error_geoloc = 2131296782;
			
			public const int error_search_minchars = 2131296781;
			
			public const int error_server_generic = 2131296780;
			
			public const int every_days = 2131296443;
			
			public const int extraordinary = 2131296519;
			
			public const int extraordinary_header_message = 2131296494;
			
			public const int extraordinary_header_title = 2131296493;
			
			public const int extraordinary_type_caption = 2131296496;
			
			public const int extraordinary_type_footer = 2131296497;
			
			public const int extraordinary_type_header = 2131296495;
			
			public const int extraordinary_warning_title = 2131296492;
			
			public const int fab_transformation_scrim_behavior = 2131296286;
			
			public const int fab_transformation_sheet_behavior = 2131296287;
			
			public const int fcm_fallback_notification_channel_label = 2131296344;
			
			public const int filter_distance = 2131296802;
			
			public const int firebase_database_url = 2131296353;
			
			public const int first_check_privacy_text = 2131296623;
			
			public const int form_add_to_wall = 2131296618;
			
			public const int form_add_to_wall_title = 2131296616;
			
			public const int form_address_time_footer = 2131296548;
			
			public const int form_confirm_message = 2131296545;
			
			public const int form_confirm_title = 2131296544;
			
			public const int form_send_warning = 2131296617;
			
			public const int form_type_footer = 2131296549;
			
			public const int form_validation_error = 2131296535;
			
			public const int form_validation_title = 2131296534;
			
			public const int game_not_found = 2131296447;
			
			public const int garbage_list_item_title = 2131296622;
			
			public const int gcm_defaultSenderId = 2131296350;
			
			public const int gcm_fallback_notification_channel_label = 2131296324;
			
			public const int genericTown = 2131296384;
			
			public const int generic_signup_confirm_mes = 2131296387;
			
			public const int gio = 2131296439;
			
			public const int google_api_key = 2131296354;
			
			public const int google_app_id = 2131296351;
			
			public const int google_crash_reporting_api_key = 2131296355;
			
			public const int google_storage_bucket = 2131296356;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131296288;
			
			public const int how_title = 2131296433;
			
			public const int image = 2131296605;
			
			public const int image_add = 2131296606;
			
			public const int image_camera = 2131296608;
			
			public const int image_picker_descr = 2131296814;
			
			public const int image_picker_descr_error = 2131296813;
			
			public const int image_picker_descr_optional = 2131296815;
			
			public const int image_picker_title_error = 2131296812;
			
			public const int image_select = 2131296607;
			
			public const int legend = 2131296446;
			
			public const int library_name = 2131296323;
			
			public const int loading = 2131296367;
			
			public const int lun = 2131296436;
			
			public const int m1_allpicks = 2131296757;
			
			public const int m1_cityof = 2131296748;
			
			public const int m1_config_choosecat_title = 2131296769;
			
			public const int m1_config_selectyouricity = 2131296762;
			
			public const int m1_config_send = 2131296771;
			
			public const int m1_config_skip = 2131296761;
			
			public const int m1_config_terms_title = 2131296770;
			
			public const int m1_error_emptytext = 2131296788;
			
			public const int m1_error_garbageidnotfound_descr = 2131296747;
			
			public const int m1_error_idnotfound_title = 2131296746;
			
			public const int m1_error_imagenotfound = 2131296787;
			
			public const int m1_info = 2131296753;
			
			public const int m1_listisempty = 2131296758;
			
			public const int m1_map_address_hint = 2131296765;
			
			public const int m1_map_error_geoloc = 2131296766;
			
			public const int m1_map_error_geoloc_retry = 2131296767;
			
			public const int m1_map_error_geoloc_skip = 2131296768;
			
			public const int m1_map_errorgps = 2131296763;
			
			public const int m1_map_suggestion = 2131296764;
			
			public const int m1_other = 2131296754;
			
			public const int m1_services = 2131296752;
			
			public const int m1_setting_notification_door = 2131296759;
			
			public const int m1_setting_notification_news = 2131296760;
			
			public const int m1_showallgarbatetype = 2131296750;
			
			public const int m1_suggestgarbage_error_connection = 2131296778;
			
			public const int m1_suggestgarbage_error_emptyfield = 2131296777;
			
			public const int m1_suggestgarbage_name_hint = 2131296773;
			
			public const int m1_suggestgarbage_ok_sent = 2131296779;
			
			public const int m1_suggestgarbage_send = 2131296775;
			
			public const int m1_suggestgarbage_suggestimage = 2131296774;
			
			public const int m1_suggestgarbage_title = 2131296772;
			
			public const int m1_suggestgarbage_undo = 2131296776;
			
			public const int m1_tab_news = 2131296755;
			
			public const int m1_tab_reminder = 2131296756;
			
			public const int m1_todaygarbagetype = 2131296749;
			
			public const int m1_tools = 2131296751;
			
			public const int mar = 2131296437;
			
			public const int max_fascine_error = 2131296489;
			
			public const int max_pruning_error = 2131296488;
			
			public const int menu_barcode = 2131296419;
			
			public const int menu_bulky = 2131296406;
			
			public const int menu_calendar = 2131296403;
			
			public const int menu_center = 2131296404;
			
			public const int menu_compost = 2131296407;
			
			public const int menu_config = 2131296408;
			
			public const int menu_feedbacks = 2131296411;
			
			public const int menu_games = 2131296410;
			
			public const int menu_home = 2131296401;
			
			public const int menu_junker = 2131296413;
			
			public const int menu_m1_activecontracts = 2131296415;
			
			public const int menu_m1_dictionary = 2131296417;
			
			public const int menu_m1_notifications = 2131296414;
			
			public const int menu_m1_wall = 2131296416;
			
			public const int menu_pointsofinterest = 2131296418;
			
			public const int menu_quanefen = 2131296412;
			
			public const int menu_terms = 2131296409;
			
			public const int menu_useMode = 2131296402;
			
			public const int menu_warning = 2131296405;
			
			public const int mer = 2131296438;
			
			public const int mr_button_content_description = 2131296256;
			
			public const int mr_cast_button_connected = 2131296257;
			
			public const int mr_cast_button_connecting = 2131296258;
			
			public const int mr_cast_button_disconnected = 2131296259;
			
			public const int mr_cast_dialog_title_view_placeholder = 2131296260;
			
			public const int mr_chooser_searching = 2131296261;
			
			public const int mr_chooser_title = 2131296262;
			
			public const int mr_controller_album_art = 2131296263;
			
			public const int mr_controller_casting_screen = 2131296264;
			
			public const int mr_controller_close_description = 2131296265;
			
			public const int mr_controller_collapse_group = 2131296266;
			
			public const int mr_controller_disconnect = 2131296267;
			
			public const int mr_controller_expand_group = 2131296268;
			
			public const int mr_controller_no_info_available = 2131296269;
			
			public const int mr_controller_no_media_selected = 2131296270;
			
			public const int mr_controller_pause = 2131296271;
			
			public const int mr_controller_play = 2131296272;
			
			public const int mr_controller_stop = 2131296273;
			
			public const int mr_controller_stop_casting = 2131296274;
			
			public const int mr_controller_volume_slider = 2131296275;
			
			public const int mr_dialog_default_group_name = 2131296276;
			
			public const int mr_dialog_groupable_header = 2131296277;
			
			public const int mr_dialog_transferable_header = 2131296278;
			
			public const int mr_system_route_name = 2131296279;
			
			public const int mr_user_route_category_name = 2131296280;
			
			public const int mtrl_chip_close_icon_content_description = 2131296289;
			
			public const int mustupdate_description = 2131296786;
			
			public const int mustupdate_title = 2131296785;
			
			public const int n_fascine_caption = 2131296486;
			
			public const int n_fascine_footer = 2131296487;
			
			public const int n_pruning_caption = 2131296484;
			
			public const int n_pruning_fascine_footer = 2131296483;
			
			public const int n_pruning_fascine_header = 2131296482;
			
			public const int n_pruning_footer = 2131296485;
			
			public const int name = 2131296524;
			
			public const int new_report_missing_subtitle = 2131296422;
			
			public const int new_report_missing_title = 2131296421;
			
			public const int next = 2131296369;
			
			public const int no = 2131296376;
			
			public const int notification_help_descr = 2131296811;
			
			public const int notification_help_title = 2131296810;
			
			public const int ok = 2131296362;
			
			public const int one_moment = 2131296368;
			
			public const int opt_change_push_not_settings = 2131296465;
			
			public const int opt_lang_capt = 2131296451;
			
			public const int opt_lang_de = 2131296454;
			
			public const int opt_lang_eng = 2131296453;
			
			public const int opt_lang_es = 2131296456;
			
			public const int opt_lang_fr = 2131296455;
			
			public const int opt_lang_header = 2131296450;
			
			public const int opt_lang_it = 2131296452;
			
			public const int opt_lang_sa = 2131296457;
			
			public const int opt_pushState_off_message = 2131296463;
			
			public const int opt_pushState_on_message = 2131296462;
			
			public const int opt_push_capt = 2131296448;
			
			public const int opt_push_header = 2131296449;
			
			public const int opt_reset_capt = 2131296458;
			
			public const int opt_reset_footer = 2131296460;
			
			public const int opt_reset_header = 2131296459;
			
			public const int opt_save_lang_footer = 2131296461;
			
			public const int opt_version_number_title = 2131296464;
			
			public const int optional = 2131296532;
			
			public const int overflow_tab_title = 2131296343;
			
			public const int page_title_disinfestation = 2131296800;
			
			public const int page_title_help = 2131296801;
			
			public const int page_title_sweep = 2131296799;
			
			public const int password_toggle_content_description = 2131296290;
			
			public const int path_password_eye = 2131296291;
			
			public const int path_password_eye_mask_strike_through = 2131296292;
			
			public const int path_password_eye_mask_visible = 2131296293;
			
			public const int path_password_strike_through = 2131296294;
			
			public const int permissions_camera_error_descr = 2131296817;
			
			public const int permissions_camera_error_title = 2131296816;
			
			public const int privacy_checkbox_error = 2131296625;
			
			public const int privacy_checkbox_form_error = 2131296629;
			
			public const int privacy_form_checkbox_text = 2131296628;
			
			public const int privacy_form_text = 2131296627;
			
			public const int privacy_title = 2131296626;
			
			public const int project_id = 2131296357;
			
			public const int pruning = 2131296518;
			
			public const int pruning_header_message = 2131296481;
			
			public const int pruning_header_title = 2131296480;
			
			public const int pruning_warning_title = 2131296479;
			
			public const int ptrsharp_pull_to_refresh = 2131296345;
			
			public const int ptrsharp_refreshing = 2131296347;
			
			public const int ptrsharp_release_to_refresh = 2131296346;
			
			public const int push_message_error = 2131296557;
			
			public const int push_message_error_title = 2131296556;
			
			public const int push_message_title = 2131296555;
			
			public const int push_notification_title = 2131296554;
			
			public const int sab = 2131296441;
			
			public const int save = 2131296373;
			
			public const int search = 2131296380;
			
			public const int search_address_query_hint = 2131296400;
			
			public const int search_menu_title = 2131296322;
			
			public const int second_check_privacy_text = 2131296624;
			
			public const int select = 2131296377;
			
			public const int send = 2131296371;
			
			public const int send_booking_message = 2131296583;
			
			public const int send_email_text_error = 2131296614;
			
			public const int server_error = 2131296366;
			
			public const int signup_confirm_mes = 2131296386;
			
			public const int signup_confirm_title = 2131296385;
			
			public const int signup_ok = 2131296388;
			
			public const int quanefen_access = 2131296640;
			
			public const int quanefen_active_contracts = 2131296694;
			
			public const int quanefen_address = 2131296688;
			
			public const int quanefen_auto_distributor = 2131296699;
			
			public const int quanefen_cf = 2131296687;
			
			public const int quanefen_change_pass_not_found_error = 2131296657;
			
			public const int quanefen_change_password = 2131296704;
			
			public const int quanefen_cost = 2131296725;
			
			public const int quanefen_counter_auto = 2131296703;
			
			public const int quanefen_counter_garbage = 2131296701;
			
			public const int quanefen_counter_island = 2131296702;
			
			public const int quanefen_counter_years = 2131296700;
			
			public const int quanefen_delivery_at = 2131296718;
			
			public const int quanefen_delivery_date_at = 2131296706;
			
			public const int quanefen_distributor_of = 2131296735;
			
			public const int quanefen_download_bill = 2131296720;
			
			public const int quanefen_ecologic_island = 2131296698;
			
			public const int quanefen_email = 2131296633;
			
			public const int quanefen_error_empty_list = 2131296745;
			
			public const int quanefen_error_msg_connectionlost = 2131296744;
			
			public const int quanefen_error_msg_connectionlost_label = 2131296743;
			
			public const int quanefen_error_msg_fill = 2131296741;
			
			public const int quanefen_error_msg_login = 2131296742;
			
			public const int quanefen_error_msg_wrongemail = 2131296740;
			
			public const int quanefen_expired = 2131296724;
			
			public const int quanefen_facture_list = 2131296690;
			
			public const int quanefen_facture_title = 2131296689;
			
			public const int quanefen_fiscalcode = 2131296632;
			
			public const int quanefen_garbage = 2131296697;
			
			public const int quanefen_id_consumer = 2131296736;
			
			public const int quanefen_login = 2131296631;
			
			public const int quanefen_login_passerror = 2131296641;
			
			public const int quanefen_logout_message = 2131296684;
			
			public const int quanefen_modpass_error_general = 2131296654;
			
			public const int quanefen_modpass_error_oldpassword = 2131296655;
			
			public const int quanefen_modpass_newpassword = 2131296651;
			
			public const int quanefen_modpass_newpassword_confirm = 2131296652;
			
			public const int quanefen_modpass_oldpassword = 2131296650;
			
			public const int quanefen_modpass_send = 2131296653;
			
			public const int quanefen_modpass_success = 2131296656;
			
			public const int quanefen_modpass_title = 2131296649;
			
			public const int quanefen_name = 2131296686;
			
			public const int quanefen_no_bills = 2131296691;
			
			public const int quanefen_open_rates = 2131296721;
			
			public const int quanefen_or = 2131296638;
			
			public const int quanefen_password = 2131296635;
			
			public const int quanefen_password_forgotten = 2131296636;
			
			public const int quanefen_password_recover_not_found_error = 2131296662;
			
			public const int quanefen_password_recover_success_title = 2131296663;
			
			public const int quanefen_pay_now = 2131296731;
			
			public const int quanefen_pay_status_expired = 2131296729;
			
			public const int quanefen_pay_status_expiring = 2131296728;
			
			public const int quanefen_pay_status_forced = 2131296730;
			
			public const int quanefen_pay_status_payed = 2131296727;
			
			public const int quanefen_payed = 2131296726;
			
			public const int quanefen_payment_done = 2131296695;
			
			public const int quanefen_payment_number = 2131296722;
			
			public const int quanefen_payment_status_all_payment_text = 2131296734;
			
			public const int quanefen_payment_status_no_payment_text = 2131296732;
			
			public const int quanefen_payment_status_partial_payment_text = 2131296733;
			
			public const int quanefen_paymentokmessage = 2131296738;
			
			public const int quanefen_points = 2131296716;
			
			public const int quanefen_poweredby = 2131296737;
			
			public const int quanefen_rate_number = 2131296723;
			
			public const int quanefen_recover = 2131296717;
			
			public const int quanefen_recpass_success = 2131296661;
			
			public const int quanefen_recpass_title = 2131296658;
			
			public const int quanefen_recusername_descr = 2131296660;
			
			public const int quanefen_recusername_ko_descr = 2131296667;
			
			public const int quanefen_recusername_ko_title = 2131296666;
			
			public const int quanefen_recusername_ok_descr = 2131296665;
			
			public const int quanefen_recusername_ok_title = 2131296664;
			
			public const int quanefen_recusername_title = 2131296659;
			
			public const int quanefen_reg_check_info = 2131296647;
			
			public const int quanefen_reg_err_alreadyregistered = 2131296683;
			
			public const int quanefen_reg_err_email = 2131296675;
			
			public const int quanefen_reg_err_fiscalcode = 2131296676;
			
			public const int quanefen_reg_err_general = 2131296669;
			
			public const int quanefen_reg_err_genericerror = 2131296678;
			
			public const int quanefen_reg_err_idconsumernotfound = 2131296680;
			
			public const int quanefen_reg_err_idfiscalcodemismatch = 2131296682;
			
			public const int quanefen_reg_err_idoconsumertownmismatch = 2131296681;
			
			public const int quanefen_reg_err_inputempty = 2131296670;
			
			public const int quanefen_reg_err_invalid_username = 2131296674;
			
			public const int quanefen_reg_err_password = 2131296671;
			
			public const int quanefen_reg_err_passwordmatch = 2131296677;
			
			public const int quanefen_reg_err_toolong_username = 2131296673;
			
			public const int quanefen_reg_err_username = 2131296672;
			
			public const int quanefen_reg_err_usernamealreadyexists = 2131296679;
			
			public const int quanefen_reg_success = 2131296648;
			
			public const int quanefen_reg_title = 2131296642;
			
			public const int quanefen_register = 2131296639;
			
			public const int quanefen_taptocontinue = 2131296739;
			
			public const int quanefen_title_activecontracts = 2131296708;
			
			public const int quanefen_title_auto_distributor = 2131296714;
			
			public const int quanefen_title_ecoisland = 2131296709;
			
			public const int quanefen_title_garbage = 2131296710;
			
			public const int quanefen_title_home = 2131296707;
			
			public const int quanefen_title_payment_done = 2131296711;
			
			public const int quanefen_title_payment_rate = 2131296713;
			
			public const int quanefen_title_payment_todo = 2131296712;
			
			public const int quanefen_title_select_city = 2131296715;
			
			public const int quanefen_title_toolforrent = 2131296705;
			
			public const int quanefen_tools_rent = 2131296696;
			
			public const int quanefen_total_points = 2131296692;
			
			public const int quanefen_total_points_sub = 2131296693;
			
			public const int quanefen_txt_city = 2131296646;
			
			public const int quanefen_txt_id = 2131296643;
			
			public const int quanefen_txt_id_hint = 2131296644;
			
			public const int quanefen_txt_passconfirm = 2131296645;
			
			public const int quanefen_undo = 2131296685;
			
			public const int quanefen_user_id = 2131296719;
			
			public const int quanefen_username = 2131296634;
			
			public const int quanefen_username_forgotten = 2131296637;
			
			public const int quanefen_username_recover_api_error = 2131296668;
			
			public const int status_bar_notification_info_overflow = 2131296281;
			
			public const int success_form_submit = 2131296521;
			
			public const int success_report_missing = 2131296425;
			
			public const int surname = 2131296525;
			
			public const int symbols = 2131296818;
			
			public const int tel = 2131296527;
			
			public const int tel_regex_error = 2131296536;
			
			public const int text_too_long = 2131296546;
			
			public const int text_too_short = 2131296547;
			
			public const int time_address_header = 2131296540;
			
			public const int time_footer = 2131296542;
			
			public const int time_header = 2131296543;
			
			public const int town_select_info = 2131296390;
			
			public const int town_select_placeholder = 2131296393;
			
			public const int town_select_title = 2131296397;
			
			public const int towns = 2131296381;
			
			public const int ui_btn_ambient_impact = 2131296809;
			
			public const int ui_btn_booking = 2131296806;
			
			public const int ui_btn_car_parking = 2131296808;
			
			public const int ui_btn_documents = 2131296804;
			
			public const int ui_btn_help = 2131296805;
			
			public const int ui_btn_sweeping = 2131296807;
			
			public const int ui_filter_distance = 2131296803;
			
			public const int user_info_header = 2131296522;
			
			public const int user_info_header_optional = 2131296523;
			
			public const int ven = 2131296440;
			
			public const int wait = 2131296361;
			
			public const int wall_all_categories = 2131296562;
			
			public const int wall_book_booked = 2131296579;
			
			public const int wall_book_expire_prefix = 2131296580;
			
			public const int wall_book_header = 2131296576;
			
			public const int wall_book_one_reservation_suffix = 2131296582;
			
			public const int wall_book_reservation_suffix = 2131296581;
			
			public const int wall_book_success_message = 2131296578;
			
			public const int wall_book_success_title = 2131296577;
			
			public const int wall_category = 2131296567;
			
			public const int wall_category_dialog_title = 2131296569;
			
			public const int wall_category_pref = 2131296568;
			
			public const int wall_category_select = 2131296595;
			
			public const int wall_category_title = 2131296561;
			
			public const int wall_footer_text = 2131296630;
			
			public const int wall_item_advertiser = 2131296572;
			
			public const int wall_item_book = 2131296574;
			
			public const int wall_item_call = 2131296573;
			
			public const int wall_item_phone_void = 2131296575;
			
			public const int wall_my_item_expired = 2131296620;
			
			public const int wall_my_item_expired_prefix = 2131296621;
			
			public const int wall_my_item_list_void = 2131296586;
			
			public const int wall_my_item_not_approved = 2131296587;
			
			public const int wall_my_item_subtitle_suffix = 2131296585;
			
			public const int wall_my_item_title = 2131296584;
			
			public const int wall_my_items = 2131296566;
			
			public const int wall_new = 2131296564;
			
			public const int wall_new_des = 2131296599;
			
			public const int wall_new_des_hint = 2131296600;
			
			public const int wall_new_details = 2131296597;
			
			public const int wall_new_dialog_another = 2131296603;
			
			public const int wall_new_dialog_back = 2131296604;
			
			public const int wall_new_dialog_message = 2131296602;
			
			public const int wall_new_dialog_title = 2131296601;
			
			public const int wall_new_item = 2131296596;
			
			public const int wall_new_title = 2131296598;
			
			public const int wall_no_item = 2131296570;
			
			public const int wall_no_searched_item = 2131296571;
			
			public const int wall_opt_cash = 2131296589;
			
			public const int wall_opt_cash_message = 2131296593;
			
			public const int wall_opt_detail = 2131296591;
			
			public const int wall_opt_reservetions = 2131296590;
			
			public const int wall_opt_success = 2131296594;
			
			public const int wall_opt_to_bulky = 2131296588;
			
			public const int wall_opt_to_bulky_message = 2131296592;
			
			public const int wall_overflow = 2131296565;
			
			public const int wall_reservation_list_title = 2131296609;
			
			public const int wall_reservation_no_items = 2131296610;
			
			public const int wall_reservation_send_email = 2131296611;
			
			public const int wall_search = 2131296563;
			
			public const int wall_title = 2131296560;
			
			public const int warning_address_footer = 2131296469;
			
			public const int warning_box_subtitle = 2131296435;
			
			public const int warning_box_title = 2131296434;
			
			public const int warning_header_message = 2131296471;
			
			public const int warning_header_title = 2131296470;
			
			public const int warning_type_caption = 2131296467;
			
			public const int warning_type_footer = 2131296468;
			
			public const int warning_type_header = 2131296466;
			
			public const int weekofmonth = 2131296790;
			
			public const int when_header = 2131296541;
			
			public const int yes = 2131296375;
			
			public const int zero_fascine_error = 2131296491;
			
			public const int zero_pruning_error = 2131296490;
			
			public const int zone_info_button = 2131296389;
			
			public const int zone_select_info = 2131296391;
			
			public const int zone_select_placeholder = 2131296394;
			
			public const int zone_select_title = 2131296398;
			
			public const int zones = 2131296383;
			
			public const int activity_homemain_ACHIEVMENTS_AMBIENT = 2131296819;
			public const int activity_homemain_BOOKING = 2131296820;
			public const int activity_homemain_COMPOST = 2131296821;
			public const int activity_homemain_CONDITIONS_USE = 2131296822;
			public const int activity_homemain_DISINFECTING = 2131296823;
			public const int activity_homemain_e_junker = 2131296824;
			public const int activity_homemain_GAMES = 2131296825;
			public const int activity_homemain_GARBAGE_CALENDAR = 2131296826;
			public const int activity_homemain_GARBAGE_DICTIONARY = 2131296827;
			public const int activity_homemain_GARBAGE_TYPE = 2131296828;
			public const int activity_homemain_GARBAGECENTER = 2131296829;
			public const int activity_homemain_HELP = 2131296830;
			public const int activity_homemain_HOW_TO_USE_RICICLARIO = 2131296831;
			public const int activity_homemain_INFO_WALL = 2131296832;
			public const int activity_homemain_MY_SEGNALATIONS = 2131296833;
			public const int activity_homemain_NEAR_GARBAGES = 2131296834;
			public const int activity_homemain_NOTIFICATION = 2131296835;
			public const int activity_homemain_SCAN_BARCODE = 2131296836;
			public const int activity_homemain_SEGNALETIC_ANOMALY = 2131296837;
			public const int activity_homemain_SPECIAL_COLLECTIONS = 2131296838;
			public const int activity_homemain_SWEEPING = 2131296839;
			public const int activity_homemain_USEFUL_DOCUMENTS = 2131296840;
			public const int activity_loginfacebook_HELP_NOTIFICATION_CONTENT = 2131296841;
			public const int activity_loginfacebook_HELP_NOTIFICATION_TITLE = 2131296842;
			public const int alert_attention = 2131296843;
			public const int alert_book_message = 2131296844;
			public const int alert_book_title = 2131296845;
			public const int alert_email_invalid = 2131296846;
			public const int alert_field_invalid = 2131296847;
			public const int alert_incomplete_form = 2131296848;
			public const int alert_telephone_invalid = 2131296849;
			public const int alertDialogMessage_GenericConfiguration = 2131296850;
			public const int alertDialogNButton_GenericConfiguration = 2131296851;
			public const int alertDialogPButton_GenericConfiguration = 2131296852;
			public const int alertDialogTitle_GenericConfiguration = 2131296853;
			public const int Annulla = 2131296854;
			public const int apilogin_invalidlogin = 2131296855;
			public const int app_image_directory = 2131296856;
			public const int base_warning_marker_missingorinvalid = 2131296857;
			public const int btn_recycle = 2131296858;
			public const int calendar_and = 2131296859;
			public const int calendar_maintenance = 2131296860;
			public const int CalendarButtonSweeping = 2131296861;
			public const int camera_permission_denied_message = 2131296862;
			public const int camera_permission_denied_title = 2131296863;
			public const int ChangePassword = 2131296864;
			public const int choose_city_title = 2131296865;
			public const int ClosedialogButtoneText = 2131296866;
			public const int complete_data_missing = 2131296867;
			public const int compost_STRINGS_EMAIL = 2131296868;
			public const int compost_STRINGS_NAME = 2131296869;
			public const int compost_STRINGS_PHONE = 2131296870;
			public const int compost_STRINGS_SEND_OK = 2131296871;
			public const int compost_STRINGS_SUBTITLE = 2131296872;
			public const int compost_STRINGS_SURNAME = 2131296873;
			public const int compost_STRINGS_TITLE = 2131296874;
			public const int compost_VALIDATION_MANDATORY = 2131296875;
			public const int CompostReport_QuestionIndex_Format = 2131296876;
			public const int CompostReportForm_Address = 2131296877;
			public const int CompostReportForm_Description = 2131296878;
			public const int CompostReportForm_OptionalQuestion = 2131296879;
			public const int CompostReportForm_PeriodElementHint = 2131296880;
			public const int CompostReportForm_PeriodElementLabel = 2131296881;
			public const int CompostReportForm_RegexError = 2131296882;
			public const int CompostReportForm_Title = 2131296883;
			public const int ConfigMustSelectCityMsg = 2131296884;
			public const int ConfigPositiveButtonCaption = 2131296885;
			public const int ContactUsForm_DescriptionTooLongFormat = 2131296886;
			public const int createpost_title = 2131296887;
			public const int datemessage_unsuccessfulrun = 2131296888;
			public const int Deleted_Registration_Succeeded = 2131296889;
			public const int dialog_accept = 2131296890;
			public const int dialog_message_confirm = 2131296891;
			public const int dialog_report_cancel = 2131296892;
			public const int dialog_report_message = 2131296893;
			public const int dialog_report_ok = 2131296894;
			public const int dialog_report_title = 2131296895;
			public const int dialog_title_confirm = 2131296896;
			public const int directory_pictures = 2131296897;
			public const int distributore_title = 2131296898;
			public const int EcoIsland = 2131296899;
			public const int EnglishLanguage = 2131296900;
			public const int errmsg_cancellabledata = 2131296901;
			public const int error_connection_interrupted = 2131296902;
			public const int every_monday = 2131296903;
			public const int field_email_connect = 2131296904;
			public const int field_nickname_register = 2131296905;
			public const int field_surname_register = 2131296906;
			public const int field_telephone_connect = 2131296907;
			public const int FrenchLanguage = 2131296908;
			public const int frontController_strings_error = 2131296909;
			public const int garbage_filterempty_description = 2131296910;
			public const int garbage_filterempty_name = 2131296911;
			public const int garbage_game_list_play_error = 2131296912;
			public const int GarbageList = 2131296913;
			public const int garbagelist_noresult = 2131296914;
			public const int garbagelist_noresult_suggestion = 2131296915;
			public const int general_month_disinfestation = 2131296916;
			public const int general_ok = 2131296917;
			public const int general_STRINGS_DESCRIPTION_CHECK = 2131296918;
			public const int generic_contactSource = 2131296919;
			public const int generic_error = 2131296920;
			public const int generic_waiting = 2131296921;
			public const int genericWaiting = 2131296922;
			public const int GermanLanguage = 2131296923;
			public const int HEADER_VALIDATION_ERROR = 2131296924;
			public const int hlps_contract_conditions = 2131296925;
			public const int hlps_games = 2131296926;
			public const int hlps_use_mode = 2131296927;
			public const int homedistributors = 2131296928;
			public const int homedoortodoor = 2131296929;
			public const int HOMEPAGE_BUTTON_COMPOST = 2131296930;
			public const int HOMEPAGE_BUTTON_COMPOST_request = 2131296931;
			public const int homePayment = 2131296932;
			public const int homePlatfomrs = 2131296933;
			public const int homeTools = 2131296934;
			public const int IntalianLanguage = 2131296935;
			public const int label_wall_item_cash = 2131296936;
			public const int label_wall_item_list_res = 2131296937;
			public const int label_wall_item_remove = 2131296938;
			public const int label_wall_item_start = 2131296939;
			public const int label_wall_my_item_page = 2131296940;
			public const int LanguageChoosed = 2131296941;
			public const int legal_name = 2131296942;
			public const int loading_message = 2131296943;
			public const int loadingInformation = 2131296944;
			public const int loginmissinginformation = 2131296945;
			public const int LogoutMessageQuestion = 2131296946;
			public const int malPosizionamento = 2131296947;
			public const int menu_item_news = 2131296948;
			public const int menu_item_reminders = 2131296949;
			public const int MENU_MYACTIVE_CONTRACTS = 2131296950;
			public const int message_wall_expired_time = 2131296951;
			public const int message_wall_expiring_time = 2131296952;
			public const int message_wall_item_accept_wait = 2131296953;
			public const int message_wall_item_cash = 2131296954;
			public const int message_wall_item_remove = 2131296955;
			public const int message_wall_item_removed = 2131296956;
			public const int message_wall_show_more_items = 2131296957;
			public const int message_wall_view_reservations = 2131296958;
			public const int mexAttivaGPS = 2131296959;
			public const int MISC_LOADING = 2131296960;
			public const int MISC_SERVERCONNECTIONERROR = 2131296961;
			public const int mysegnalations_title = 2131296962;
			public const int n_fattura = 2131296963;
			public const int nav_call_services = 2131296964;
			public const int NepalLaguage = 2131296965;
			public const int no_all_results = 2131296966;
			public const int no_search_results = 2131296967;
			public const int no_wall_items = 2131296968;
			public const int noOtherMessages = 2131296969;
			public const int of_month = 2131296970;
			public const int pagamenti_su = 2131296971;
			public const int pagamento_niente = 2131296972;
			public const int pagamento_tutto = 2131296973;
			public const int payment_status_almost_expired = 2131296974;
			public const int payment_status_expired = 2131296975;
			public const int payment_status_forced = 2131296976;
			public const int payment_status_ok = 2131296977;
			public const int PaymentListDone = 2131296978;
			public const int PaymentListPartial = 2131296979;
			public const int performingoperation = 2131296980;
			public const int privacy_ERROR = 2131296981;
			public const int profile_city_empty = 2131296982;
			public const int PushMessage_PageNotFound_Description = 2131296983;
			public const int PushMessage_PageNotFound_Title = 2131296984;
			public const int PushMessage_Title = 2131296985;
			public const int quanefen_error = 2131296986;
			public const int quanefen_find_password_confirm = 2131296987;
			public const int quanefen_input_dirty_error = 2131296988;
			public const int QUANEFEN_NOTIFICATION_REFERENCE_NOT_FOUND = 2131296989;
			public const int quanefen_profile_city_notset = 2131296990;
			public const int quanefen_profile_email_alreadyexisting = 2131296991;
			public const int quanefen_profile_email_notvalid = 2131296992;
			public const int quanefen_recover_username_not_implemented = 2131296993;
			public const int quanefen_recover_username_notfound = 2131296994;
			public const int quanefen_upload_loading = 2131296995;
			public const int QuanefenChoiceContract = 2131296996;
			public const int QuanefenHome = 2131296997;
			public const int QuanefenToolsRent = 2131296998;
			public const int recMsgErrorInPwdRecoveryNotExists = 2131296999;
			public const int recMsgPasswordSent = 2131297000;
			public const int Registration_Succeeded = 2131297001;
			public const int regMsgForgerySuspect = 2131297002;
			public const int regMsgInsertCorrectData = 2131297003;
			public const int regMsgInsertEmailOrUsername = 2131297004;
			public const int regMsgRegAlreadyExists = 2131297005;
			public const int regMsgRegComplete = 2131297006;
			public const int regMsgRegGenericError = 2131297007;
			public const int regMsgRegIDNotFound = 2131297008;
			public const int regMsgRegIDnotMatchCity = 2131297009;
			public const int regMsgRegIDnotMatchFiscalCode = 2131297010;
			public const int regMsgUsernameBadword = 2131297011;
			public const int regMsgUsernameTooLong = 2131297012;
			public const int regMsgUsernameTooShort = 2131297013;
			public const int regMsgWrongEmail = 2131297014;
			public const int regMsgWrongFiscalCode = 2131297015;
			public const int regMsgWrongPassFormat = 2131297016;
			public const int regMsgWrongPassword = 2131297017;
			public const int reminder_news_search_min = 2131297018;
			public const int scadenza_title = 2131297019;
			public const int SelectLanguageDialogTitle = 2131297020;
			public const int service_extraordinary_title = 2131297021;
			public const int SettingsAbout_BOX_ACCEPT_privacy = 2131297022;
			public const int SpanishLanguage = 2131297023;
			public const int str_garbage_Bulky = 2131297024;
			public const int str_garbage_pruning = 2131297025;
			public const int STRINGS_DESCRIPTION = 2131297026;
			public const int suggest_garbage_sended = 2131297027;
			public const int terminal_numero = 2131297028;
			public const int terms_and_privacy_accept_terms_sentence = 2131297029;
			public const int TheftAlarmForm_OptionalDescription = 2131297030;
			public const int title_activity_wall = 2131297031;
			public const int title_junker = 2131297032;
			public const int titlepage_terms_and_privacy = 2131297033;
			public const int TitoloImpostazioni = 2131297034;
			public const int tuttaCategRifiuto = 2131297035;
			public const int txt_button_cancel = 2131297036;
			public const int txt_button_ok = 2131297037;
			public const int txt_choose_city = 2131297038;
			public const int txt_error_field_empty = 2131297039;
			public const int txt_error_generic_action = 2131297040;
			public const int txt_loading = 2131297041;
			public const int txt_must_update_header = 2131297042;
			public const int txt_must_update_subheader = 2131297043;
			public const int txt_password_confirm_different = 2131297044;
			public const int txt_password_different = 2131297045;
			public const int txt_password_error = 2131297046;
			public const int txt_password_match_error = 2131297047;
			public const int txt_phone_not_available = 2131297048;
			public const int txt_res_email_blank = 2131297049;
			public const int txt_res_email_sent = 2131297050;
			public const int txt_res_email_to = 2131297051;
			public const int txt_res_menu_entry = 2131297052;
			public const int txt_send_delete = 2131297053;
			public const int txt_send_email = 2131297054;
			public const int txt_sent_ok = 2131297055;
			public const int txt_some_field_not_good = 2131297056;
			public const int userTypePrivatoUserType = 2131297057;
			public const int VALIDATION_EMAIL_WRONG_FORMAT = 2131297058;
			public const int VALIDATION_HEADER = 2131297059;
			public const int VALIDATION_PHONE_WRONG_FORMAT = 2131297060;
			public const int view_option = 2131297061;
			public const int wall_all_category = 2131297062;
			public const int wall_book_activity_name = 2131297063;
			public const int wall_call_unavalable = 2131297064;
			public const int wall_category_popup_title = 2131297065;
			public const int wall_item_view_advertiser = 2131297066;
			public const int wall_loading_next_page = 2131297067;
			public const int wall_wait = 2131297068;
			public const int webviewfragment_title = 2131297069;
			public const int zonaneteffettuataPrivatoCommerciale = 2131297070;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace QuaroTix {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int ALT = 2131689602;
			
			public const int AddressSearchView = 2131689909;
			
			public const int BtnLogin = 2131690318;
			
			public const int BtnOk = 2131689780;
			
			public const int BtnRegister = 2131690374;
			
			public const int BtnSend = 2131690128;
			
			public const int BtnSendConfig = 2131689927;
			
			public const int BtnStartConfig = 2131689917;
			
			public const int CTRL = 2131689603;
			
			public const int DictionaryMenu = 2131690437;
			
			public const int FUNCTION = 2131689604;
			
			public const int FragmentShowerWrapper = 2131689928;
			
			public const int GarbageTypeList = 2131689913;
			
			public const int ISRow_image = 2131689890;
			
			public const int ISRow_linearLayout = 2131689891;
			
			public const int ISRow_tHeader = 2131689892;
			
			public const int ISRow_tSubtitle = 2131689894;
			
			public const int ISRow_tTitle = 2131689893;
			
			public const int ImgIconState = 2131689896;
			
			public const int Label = 2131690295;
			
			public const int M1_SearchGarbageMenu = 2131690438;
			
			public const int META = 2131689605;
			
			public const int MainMap = 2131689907;
			
			public const int MainScroll = 2131689929;
			
			public const int SHIFT = 2131689606;
			
			public const int SYM = 2131689607;
			
			public const int ViewAnimator = 2131689792;
			
			public const int WebViewFragmentContainer = 2131690418;
			
			public const int XamarinFormsFragmentShowerWrapper = 2131690427;
			
			public const int accessibility_action_clickable_span = 2131689473;
			
			public const int accessibility_custom_action_0 = 2131689474;
			
			public const int accessibility_custom_action_1 = 2131689475;
			
			public const int accessibility_custom_action_10 = 2131689476;
			
			public const int accessibility_custom_action_11 = 2131689477;
			
			public const int accessibility_custom_action_12 = 2131689478;
			
			public const int accessibility_custom_action_13 = 2131689479;
			
			public const int accessibility_custom_action_14 = 2131689480;
			
			public const int accessibility_custom_action_15 = 2131689481;
			
			public const int accessibility_custom_action_16 = 2131689482;
			
			public const int accessibility_custom_action_17 = 2131689483;
			
			public const int accessibility_custom_action_18 = 2131689484;
			
			public const int accessibility_custom_action_19 = 2131689485;
			
			public const int accessibility_custom_action_2 = 2131689486;
			
			public const int accessibility_custom_action_20 = 2131689487;
			
			public const int accessibility_custom_action_21 = 2131689488;
			
			public const int accessibility_custom_action_22 = 2131689489;
			
			public const int accessibility_custom_action_23 = 2131689490;
			
			public const int accessibility_custom_action_24 = 2131689491;
			
			public const int accessibility_custom_action_25 = 2131689492;
			
			public const int accessibility_custom_action_26 = 2131689493;
			
			public const int accessibility_custom_action_27 = 2131689494;
			
			public const int accessibility_custom_action_28 = 2131689495;
			
			public const int accessibility_custom_action_29 = 2131689496;
			
			public const int accessibility_custom_action_3 = 2131689497;
			
			public const int accessibility_custom_action_30 = 2131689498;
			
			public const int accessibility_custom_action_31 = 2131689499;
			
			public const int accessibility_custom_action_4 = 2131689500;
			
			public const int accessibility_custom_action_5 = 2131689501;
			
			public const int accessibility_custom_action_6 = 2131689502;
			
			public const int accessibility_custom_action_7 = 2131689503;
			
			public const int accessibility_custom_action_8 = 2131689504;
			
			public const int accessibility_custom_action_9 = 2131689505;
			
			public const int action0 = 2131690211;
			
			public const int action_bar = 2131689663;
			
			public const int action_bar_activity_content = 2131689537;
			
			public const int action_bar_container = 2131689662;
			
			public const int action_bar_root = 2131689658;
			
			public const int action_bar_spinner = 2131689538;
			
			public const int action_bar_subtitle = 2131689628;
			
			public const int action_bar_title = 2131689627;
			
			public const int action_container = 2131690208;
			
			public const int action_context_bar = 2131689664;
			
			public const int action_divider = 2131690215;
			
			public const int action_image = 2131690209;
			
			public const int action_menu_divider = 2131689539;
			
			public const int action_menu_presenter = 2131689540;
			
			public const int action_mode_bar = 2131689660;
			
			public const int action_mode_bar_stub = 2131689659;
			
			public const int action_mode_close_button = 2131689629;
			
			public const int action_text = 2131690210;
			
			public const int action_websearch = 2131690439;
			
			public const int actions = 2131690224;
			
			public const int activity_chooser_view_content = 2131689630;
			
			public const int @add = 2131689582;
			
			public const int adjust_height = 2131689620;
			
			public const int adjust_width = 2131689621;
			
			public const int advice_ImageView = 2131689795;
			
			public const int advice_TextView = 2131689796;
			
			public const int alertTitle = 2131689649;
			
			public const int all = 2131689616;
			
			public const int always = 2131689608;
			
			public const int amu_text = 2131689547;
			
			public const int @async = 2131689548;
			
			public const int auto = 2131689561;
			
			public const int beginning = 2131689600;
			
			public const int blocking = 2131689549;
			
			public const int bottom = 2131689565;
			
			public const int bottomtab_navarea = 2131689684;
			
			public const int bottomtab_tabbar = 2131689685;
			
			public const int browser_actions_header_text = 2131689687;
			
			public const int browser_actions_menu_item_icon = 2131689689;
			
			public const int browser_actions_menu_item_text = 2131689690;
			
			public const int browser_actions_menu_items = 2131689688;
			
			public const int browser_actions_menu_view = 2131689686;
			
			public const int btnNext = 2131689910;
			
			public const int btnSkipConfig = 2131689918;
			
			public const int buttonPanel = 2131689636;
			
			public const int calendar_lLinearDom = 2131689713;
			
			public const int calendar_lLinearDomBoxWrapper = 2131689715;
			
			public const int calendar_lLinearGio = 2131689704;
			
			public const int calendar_lLinearGioBoxWrapper = 2131689706;
			
			public const int calendar_lLinearLegend = 2131689718;
			
			public const int calendar_lLinearLun = 2131689695;
			
			public const int calendar_lLinearLunBoxWrapper = 2131689697;
			
			public const int calendar_lLinearMar = 2131689698;
			
			public const int calendar_lLinearMarBoxWrapper = 2131689700;
			
			public const int calendar_lLinearMer = 2131689701;
			
			public const int calendar_lLinearMerBoxWrapper = 2131689703;
			
			public const int calendar_lLinearSab = 2131689710;
			
			public const int calendar_lLinearSabBoxWrapper = 2131689712;
			
			public const int calendar_lLinearVen = 2131689707;
			
			public const int calendar_lLinearVenBoxWrapper = 2131689709;
			
			public const int calendar_tDomTitle = 2131689714;
			
			public const int calendar_tGioTitle = 2131689705;
			
			public const int calendar_tHourSubtitle = 2131689717;
			
			public const int calendar_tHourTitle = 2131689716;
			
			public const int calendar_tLegendTitle = 2131689719;
			
			public const int calendar_tLunTitle = 2131689696;
			
			public const int calendar_tMarTitle = 2131689699;
			
			public const int calendar_tMerTitle = 2131689702;
			
			public const int calendar_tSabTitle = 2131689711;
			
			public const int calendar_tTitle = 2131689694;
			
			public const int calendar_tVenTitle = 2131689708;
			
			public const int cancel_action = 2131690212;
			
			public const int cb_FormPrivacy = 2131689804;
			
			public const int center = 2131689559;
			
			public const int center_horizontal = 2131689566;
			
			public const int center_lFrameMap = 2131689723;
			
			public const int center_lLinearInfoWrapper = 2131689724;
			
			public const int center_lLinearWrapper = 2131689722;
			
			public const int center_scrollView = 2131689721;
			
			public const int center_vTextAddress = 2131689726;
			
			public const int center_vTextDescription = 2131689727;
			
			public const int center_vTextTitle = 2131689725;
			
			public const int center_vertical = 2131689567;
			
			public const int check1Text = 2131689922;
			
			public const int check2Text = 2131689925;
			
			public const int checkTerms1 = 2131689921;
			
			public const int checkTerms2 = 2131689924;
			
			public const int checkbox = 2131689656;
			
			public const int @checked = 2131690431;
			
			public const int chronometer = 2131690220;
			
			public const int clip_horizontal = 2131689613;
			
			public const int clip_vertical = 2131689614;
			
			public const int collapseActionView = 2131689609;
			
			public const int compost_bReport = 2131689732;
			
			public const int compost_bRequest = 2131689731;
			
			public const int compost_content_frame = 2131689733;
			
			public const int compost_imageHeader = 2131689729;
			
			public const int compost_lLinearContentWrapper = 2131689728;
			
			public const int compost_lLinearReportQuestions = 2131689735;
			
			public const int compost_reportScrollView = 2131689734;
			
			public const int compost_requestScrollView = 2131689736;
			
			public const int compost_tDescription = 2131689730;
			
			public const int conf_TagLine = 2131689741;
			
			public const int conf_customBtn = 2131689746;
			
			public const int conf_infoLabel = 2131689743;
			
			public const int conf_nextBtn = 2131689756;
			
			public const int conf_prevButton = 2131689755;
			
			public const int conf_privacyTitle = 2131689748;
			
			public const int conf_titleLabel = 2131689739;
			
			public const int conf_viewPager = 2131689737;
			
			public const int config_etSelectable = 2131689744;
			
			public const int config_iLogo = 2131689740;
			
			public const int configurationCompleteText = 2131689926;
			
			public const int connectionError_bReload = 2131689759;
			
			public const int connectionError_tMessage = 2131689757;
			
			public const int container = 2131689768;
			
			public const int content = 2131689652;
			
			public const int contentFrame = 2131690430;
			
			public const int contentPanel = 2131689639;
			
			public const int content_frame = 2131689680;
			
			public const int coordinator = 2131689769;
			
			public const int custom = 2131689646;
			
			public const int customPanel = 2131689645;
			
			public const int dark = 2131689625;
			
			public const int decor_content_parent = 2131689661;
			
			public const int default_activity_button = 2131689633;
			
			public const int design_bottom_sheet = 2131689771;
			
			public const int design_menu_item_action_area = 2131689776;
			
			public const int design_menu_item_action_area_stub = 2131689775;
			
			public const int design_menu_item_text = 2131689774;
			
			public const int design_navigation_view = 2131689773;
			
			public const int dialog_button = 2131689760;
			
			public const int disableHome = 2131689592;
			
			public const int drawer_layout = 2131689679;
			
			public const int edit_query = 2131689665;
			
			public const int email_bCancel = 2131689789;
			
			public const int email_bSend = 2131689790;
			
			public const int email_mlText = 2131689788;
			
			public const int end = 2131689560;
			
			public const int end_padder = 2131690226;
			
			public const int enterAlways = 2131689553;
			
			public const int enterAlwaysCollapsed = 2131689554;
			
			public const int exitUntilCollapsed = 2131689555;
			
			public const int expand_activities_button = 2131689631;
			
			public const int expanded_menu = 2131689655;
			
			public const int fill = 2131689581;
			
			public const int fill_horizontal = 2131689615;
			
			public const int fill_vertical = 2131689568;
			
			public const int filled = 2131689588;
			
			public const int @fixed = 2131689579;
			
			public const int flyoutcontent_appbar = 2131689800;
			
			public const int flyoutcontent_recycler = 2131689801;
			
			public const int forever = 2131689550;
			
			public const int form_ScrollView = 2131690414;
			
			public const int form_address_time_footer = 2131689845;
			
			public const int form_address_time_header = 2131689840;
			
			public const int form_bSubmit = 2131689830;
			
			public const int form_bulkyScrollView = 2131689802;
			
			public const int form_image_picker_header = 2131689809;
			
			public const int form_lLinearDescriptionsWrapper = 2131689803;
			
			public const int form_lLinearQuestionWrapper = 2131689826;
			
			public const int form_lLinearType = 2131689831;
			
			public const int form_lLinearWrapper = 2131689833;
			
			public const int form_mtDescription = 2131689807;
			
			public const int form_pruningScrollView = 2131689819;
			
			public const int form_tAddress = 2131689842;
			
			public const int form_tAnswer = 2131689828;
			
			public const int form_tDescriptionHeader = 2131689806;
			
			public const int form_tEmail = 2131689839;
			
			public const int form_tHeaderSubtitle = 2131689814;
			
			public const int form_tHeaderTitle = 2131689813;
			
			public const int form_tName = 2131689836;
			
			public const int form_tPhone = 2131689838;
			
			public const int form_tPruningNumFooter = 2131689824;
			
			public const int form_tQuestion = 2131689827;
			
			public const int form_tQuestionTitle = 2131689825;
			
			public const int form_tSurname = 2131689837;
			
			public const int form_tTime = 2131689844;
			
			public const int form_tTitle = 2131690415;
			
			public const int form_tTypeTitle = 2131689832;
			
			public const int form_tTypeValue = 2131689834;
			
			public const int form_tUserDataTitle = 2131689835;
			
			public const int form_teNumFascine = 2131689823;
			
			public const int form_teNumPruning = 2131689822;
			
			public const int form_vImagePickerLine = 2131689810;
			
			public const int form_vPruningLine = 2131689821;
			
			public const int form_vWhereWhenLine = 2131689841;
			
			public const int form_warningScrollView = 2131689808;
			
			public const int gTypeRow_image = 2131689867;
			
			public const int gTypeRow_tTitle = 2131689868;
			
			public const int gType_DayWeekDom = 2131690426;
			
			public const int gType_DayWeekGio = 2131690423;
			
			public const int gType_DayWeekLun = 2131690420;
			
			public const int gType_DayWeekMar = 2131690421;
			
			public const int gType_DayWeekMer = 2131690422;
			
			public const int gType_DayWeekSab = 2131690425;
			
			public const int gType_DayWeekVen = 2131690424;
			
			public const int gType_iCover = 2131689855;
			
			public const int gType_iImage = 2131689856;
			
			public const int gType_imageHow = 2131689865;
			
			public const int gType_imageWarning = 2131689885;
			
			public const int gType_lLineaTitleWrapper = 2131689858;
			
			public const int gType_lLinearBoxList = 2131689862;
			
			public const int gType_lLinearCover = 2131689854;
			
			public const int gType_lLinearDaysWrapper = 2131689857;
			
			public const int gType_lLinearHowBox = 2131689863;
			
			public const int gType_lLinearModeBox = 2131689869;
			
			public const int gType_lLinearNoListBox = 2131689879;
			
			public const int gType_lLinearWarningList = 2131689886;
			
			public const int gType_lLinearWarningListBox = 2131689881;
			
			public const int gType_lLinearWeekDays = 2131690419;
			
			public const int gType_lLinearWrapper = 2131689720;
			
			public const int gType_lLinearYesListBox = 2131689887;
			
			public const int gType_lRelativeHeader = 2131689853;
			
			public const int gType_lvLinearWarningListWrapper = 2131689884;
			
			public const int gType_modeBoxLine1 = 2131689871;
			
			public const int gType_modeBoxLine2 = 2131689874;
			
			public const int gType_tCategory = 2131689860;
			
			public const int gType_tTown = 2131689859;
			
			public const int gType_tWarningDescription = 2131689883;
			
			public const int gType_tWarningTitle = 2131689882;
			
			public const int gType_textHowDescription = 2131689866;
			
			public const int gType_textHowTitle = 2131689864;
			
			public const int gType_textLine1Title = 2131689872;
			
			public const int gType_textLine1Value = 2131689873;
			
			public const int gType_textLine2Title = 2131689875;
			
			public const int gType_textLine2Value = 2131689876;
			
			public const int gType_textLine3Title = 2131689877;
			
			public const int gType_textLine3Value = 2131689878;
			
			public const int gType_textModeTitle = 2131689870;
			
			public const int gType_textNoListTitle = 2131689880;
			
			public const int gType_textYesListTitle = 2131689888;
			
			public const int gType_vScroll = 2131689861;
			
			public const int gallery_fullImage = 2131689846;
			
			public const int gameRow_image = 2131689847;
			
			public const int gameRow_tTitle = 2131689848;
			
			public const int garbageBoxTextView = 2131689852;
			
			public const int garbageRow_image = 2131689849;
			
			public const int garbageRow_tSubtitle = 2131689851;
			
			public const int garbageRow_tTitle = 2131689850;
			
			public const int ghost_view = 2131689527;
			
			public const int ghost_view_holder = 2131689528;
			
			public const int group_divider = 2131689651;
			
			public const int header = 2131690234;
			
			public const int header_container = 2131690233;
			
			public const int home = 2131689541;
			
			public const int homeAsUp = 2131689593;
			
			public const int htmlContent_webView = 2131689889;
			
			public const int hybrid = 2131689617;
			
			public const int icon = 2131689635;
			
			public const int icon_group = 2131690225;
			
			public const int icon_only = 2131689622;
			
			public const int ifRoom = 2131689610;
			
			public const int image = 2131689632;
			
			public const int imageView1 = 2131690130;
			
			public const int imageView2 = 2131690191;
			
			public const int imgAIcon = 2131690267;
			
			public const int imgBackground = 2131689932;
			
			public const int imgBookingBadge = 2131690112;
			
			public const int imgBtnBack = 2131689908;
			
			public const int imgBtnCheck = 2131690109;
			
			public const int imgBtnRotate = 2131690124;
			
			public const int imgBtnSelectImage = 2131690121;
			
			public const int imgBtnSetting = 2131689934;
			
			public const int imgBtnUndo = 2131690125;
			
			public const int imgButton1 = 2131690337;
			
			public const int imgButton2 = 2131690340;
			
			public const int imgButton3 = 2131690343;
			
			public const int imgButton4 = 2131690347;
			
			public const int imgButton5 = 2131690350;
			
			public const int imgButton6 = 2131690353;
			
			public const int imgCheck = 2131690284;
			
			public const int imgCircle = 2131690356;
			
			public const int imgCityIcon = 2131690314;
			
			public const int imgCorner = 2131690262;
			
			public const int imgGarbageIcon = 2131690110;
			
			public const int imgIcon = 2131689762;
			
			public const int imgIconID = 2131690292;
			
			public const int imgIconTelephone = 2131690194;
			
			public const int imgIconTime = 2131690286;
			
			public const int imgIconWeight = 2131690290;
			
			public const int imgLoaded = 2131690123;
			
			public const int imgLogo = 2131689915;
			
			public const int imgName = 2131690189;
			
			public const int imgOpenUrl = 2131689797;
			
			public const int imgPicker_iRotate = 2131689817;
			
			public const int imgPicker_ibClose = 2131689818;
			
			public const int imgPicker_image = 2131689816;
			
			public const int imgPicker_rlWrapper = 2131689815;
			
			public const int imgServicesButton1 = 2131690031;
			
			public const int imgServicesButton10 = 2131690070;
			
			public const int imgServicesButton11 = 2131690074;
			
			public const int imgServicesButton12 = 2131690078;
			
			public const int imgServicesButton13 = 2131690083;
			
			public const int imgServicesButton14 = 2131690087;
			
			public const int imgServicesButton15 = 2131690091;
			
			public const int imgServicesButton16 = 2131690096;
			
			public const int imgServicesButton17 = 2131690100;
			
			public const int imgServicesButton18 = 2131690104;
			
			public const int imgServicesButton2 = 2131690035;
			
			public const int imgServicesButton3 = 2131690039;
			
			public const int imgServicesButton4 = 2131690044;
			
			public const int imgServicesButton5 = 2131690048;
			
			public const int imgServicesButton6 = 2131690052;
			
			public const int imgServicesButton7 = 2131690057;
			
			public const int imgServicesButton8 = 2131690061;
			
			public const int imgServicesButton9 = 2131690065;
			
			public const int imgShadow = 2131689933;
			
			public const int imgSource = 2131689901;
			
			public const int imgStatus = 2131690277;
			
			public const int imgToolsButton1 = 2131689951;
			
			public const int imgToolsButton10 = 2131689990;
			
			public const int imgToolsButton11 = 2131689994;
			
			public const int imgToolsButton12 = 2131689998;
			
			public const int imgToolsButton13 = 2131690003;
			
			public const int imgToolsButton14 = 2131690007;
			
			public const int imgToolsButton15 = 2131690011;
			
			public const int imgToolsButton16 = 2131690016;
			
			public const int imgToolsButton17 = 2131690020;
			
			public const int imgToolsButton18 = 2131690024;
			
			public const int imgToolsButton2 = 2131689955;
			
			public const int imgToolsButton3 = 2131689959;
			
			public const int imgToolsButton4 = 2131689964;
			
			public const int imgToolsButton5 = 2131689968;
			
			public const int imgToolsButton6 = 2131689972;
			
			public const int imgToolsButton7 = 2131689977;
			
			public const int imgToolsButton8 = 2131689981;
			
			public const int imgToolsButton9 = 2131689985;
			
			public const int info = 2131690221;
			
			public const int italic = 2131689551;
			
			public const int item_touch_helper_previous_elevation = 2131689546;
			
			public const int lLinearSubmitWrapper = 2131689829;
			
			public const int lMain = 2131690107;
			
			public const int labeled = 2131689562;
			
			public const int largeLabel = 2131689767;
			
			public const int left = 2131689569;
			
			public const int left_drawer = 2131689681;
			
			public const int light = 2131689626;
			
			public const int line1 = 2131689506;
			
			public const int line3 = 2131689507;
			
			public const int linearLayout1 = 2131689692;
			
			public const int linearLayout2 = 2131689693;
			
			public const int linearLayout3 = 2131689742;
			
			public const int linearLayout4 = 2131689747;
			
			public const int linearLayout5 = 2131690247;
			
			public const int linearLayout6 = 2131690296;
			
			public const int linearLayout7 = 2131690299;
			
			public const int linearLayoutCity = 2131690313;
			
			public const int listMode = 2131689590;
			
			public const int list_item = 2131689634;
			
			public const int llAddress = 2131690266;
			
			public const int llAllPicks = 2131689943;
			
			public const int llBackground = 2131690303;
			
			public const int llBarcode = 2131690288;
			
			public const int llBtnOpenMap = 2131689843;
			
			public const int llButton1 = 2131690336;
			
			public const int llButton2 = 2131690339;
			
			public const int llButton3 = 2131690342;
			
			public const int llButton4 = 2131690346;
			
			public const int llButton5 = 2131690349;
			
			public const int llButton6 = 2131690352;
			
			public const int llButtonMap = 2131690417;
			
			public const int llButtons = 2131689916;
			
			public const int llButtonsList = 2131689945;
			
			public const int llCF = 2131690325;
			
			public const int llCity = 2131690311;
			
			public const int llClickable = 2131689761;
			
			public const int llClickableArea = 2131689794;
			
			public const int llDateContainer = 2131690193;
			
			public const int llDelivery = 2131690269;
			
			public const int llDescrContainer = 2131689897;
			
			public const int llDescription = 2131690264;
			
			public const int llEmail = 2131690365;
			
			public const int llFacture = 2131690329;
			
			public const int llFiscalCode = 2131690305;
			
			public const int llGarbageTypeList = 2131689942;
			
			public const int llHead = 2131690330;
			
			public const int llHeader = 2131690275;
			
			public const int llHomeMain = 2131689930;
			
			public const int llID = 2131690371;
			
			public const int llImagesList = 2131690207;
			
			public const int llInfo = 2131689935;
			
			public const int llLeft = 2131690272;
			
			public const int llLogo = 2131689914;
			
			public const int llMain = 2131689765;
			
			public const int llMainContainer = 2131690188;
			
			public const int llNewPassword = 2131690249;
			
			public const int llNewPasswordConfirm = 2131690252;
			
			public const int llNoBills = 2131690333;
			
			public const int llOldPassword = 2131690245;
			
			public const int llOr = 2131690319;
			
			public const int llPassForgot = 2131690315;
			
			public const int llPassword = 2131690308;
			
			public const int llPasswordConfirm = 2131690368;
			
			public const int llPaymentList = 2131690361;
			
			public const int llPersonalInfo = 2131690198;
			
			public const int llPicksList = 2131689939;
			
			public const int llPosition = 2131690265;
			
			public const int llRight = 2131690274;
			
			public const int llRowsButtons1 = 2131690335;
			
			public const int llRowsButtons2 = 2131690345;
			
			public const int llServicesBox = 2131690027;
			
			public const int llServicesButton1 = 2131690030;
			
			public const int llServicesButton10 = 2131690069;
			
			public const int llServicesButton11 = 2131690073;
			
			public const int llServicesButton12 = 2131690077;
			
			public const int llServicesButton13 = 2131690082;
			
			public const int llServicesButton14 = 2131690086;
			
			public const int llServicesButton15 = 2131690090;
			
			public const int llServicesButton16 = 2131690095;
			
			public const int llServicesButton17 = 2131690099;
			
			public const int llServicesButton18 = 2131690103;
			
			public const int llServicesButton2 = 2131690034;
			
			public const int llServicesButton3 = 2131690038;
			
			public const int llServicesButton4 = 2131690043;
			
			public const int llServicesButton5 = 2131690047;
			
			public const int llServicesButton6 = 2131690051;
			
			public const int llServicesButton7 = 2131690056;
			
			public const int llServicesButton8 = 2131690060;
			
			public const int llServicesButton9 = 2131690064;
			
			public const int llServicesRowsButtons1 = 2131690029;
			
			public const int llServicesRowsButtons2 = 2131690042;
			
			public const int llServicesRowsButtons3 = 2131690055;
			
			public const int llServicesRowsButtons4 = 2131690068;
			
			public const int llServicesRowsButtons5 = 2131690081;
			
			public const int llServicesRowsButtons6 = 2131690094;
			
			public const int llSpan = 2131689941;
			
			public const int llSpanButton = 2131690259;
			
			public const int llSpanVis = 2131690281;
			
			public const int llStats = 2131690359;
			
			public const int llStats1 = 2131690302;
			
			public const int llTerms = 2131689919;
			
			public const int llTerms1 = 2131689920;
			
			public const int llTerms2 = 2131689923;
			
			public const int llToolsBox = 2131689946;
			
			public const int llToolsButton1 = 2131689950;
			
			public const int llToolsButton10 = 2131689989;
			
			public const int llToolsButton11 = 2131689993;
			
			public const int llToolsButton12 = 2131689997;
			
			public const int llToolsButton13 = 2131690002;
			
			public const int llToolsButton14 = 2131690006;
			
			public const int llToolsButton15 = 2131690010;
			
			public const int llToolsButton16 = 2131690015;
			
			public const int llToolsButton17 = 2131690019;
			
			public const int llToolsButton18 = 2131690023;
			
			public const int llToolsButton2 = 2131689954;
			
			public const int llToolsButton3 = 2131689958;
			
			public const int llToolsButton4 = 2131689963;
			
			public const int llToolsButton5 = 2131689967;
			
			public const int llToolsButton6 = 2131689971;
			
			public const int llToolsButton7 = 2131689976;
			
			public const int llToolsButton8 = 2131689980;
			
			public const int llToolsButton9 = 2131689984;
			
			public const int llToolsButtons = 2131689948;
			
			public const int llToolsRowsButtons1 = 2131689949;
			
			public const int llToolsRowsButtons2 = 2131689962;
			
			public const int llToolsRowsButtons3 = 2131689975;
			
			public const int llToolsRowsButtons4 = 2131689988;
			
			public const int llToolsRowsButtons5 = 2131690001;
			
			public const int llToolsRowsButtons6 = 2131690014;
			
			public const int llUserId = 2131690301;
			
			public const int llUserInfo = 2131690321;
			
			public const int llUsername = 2131690322;
			
			public const int loadingImage = 2131689904;
			
			public const int loadingProgressBar = 2131689902;
			
			public const int loadingProgressWheel = 2131689905;
			
			public const int m_FirstCheckBoxWrapper = 2131689749;
			
			public const int m_SecondCheckboxWrapper = 2131689752;
			
			public const int m_checkBoxFirstPrivacy = 2131689750;
			
			public const int m_checkBoxSecondPrivacy = 2131689753;
			
			public const int m_linearLayoutPrivacyWrapper = 2131689745;
			
			public const int m_txtFirstCheckPrivacy = 2131689751;
			
			public const int m_txtSecondCheckPrivacy = 2131689754;
			
			public const int main_appbar = 2131690236;
			
			public const int main_tablayout = 2131690238;
			
			public const int main_toolbar = 2131690237;
			
			public const int main_viewpager = 2131690239;
			
			public const int mainWebView = 2131690378;
			
			public const int marker_textSubtitle = 2131690133;
			
			public const int marker_textTitle = 2131690132;
			
			public const int masked = 2131690436;
			
			public const int media_actions = 2131690214;
			
			public const int media_controller_compat_view_tag = 2131689472;
			
			public const int menuItem = 2131689791;
			
			public const int menu_openGarbageList = 2131690440;
			
			public const int menu_quanefen = 2131690442;
			
			public const int menu_wall_category = 2131690449;
			
			public const int menu_wall_distance = 2131690448;
			
			public const int menu_wall_item_call = 2131690445;
			
			public const int menu_wall_my_items = 2131690447;
			
			public const int menu_wall_new = 2131690446;
			
			public const int message = 2131689678;
			
			public const int middle = 2131689601;
			
			public const int mini = 2131689576;
			
			public const int mr_art = 2131690167;
			
			public const int mr_cast_checkbox = 2131690154;
			
			public const int mr_cast_close_button = 2131690146;
			
			public const int mr_cast_divider = 2131690142;
			
			public const int mr_cast_group_icon = 2131690135;
			
			public const int mr_cast_group_name = 2131690137;
			
			public const int mr_cast_group_progress_bar = 2131690136;
			
			public const int mr_cast_header_name = 2131690143;
			
			public const int mr_cast_list = 2131690134;
			
			public const int mr_cast_meta_art = 2131690147;
			
			public const int mr_cast_meta_background = 2131690144;
			
			public const int mr_cast_meta_black_scrim = 2131690145;
			
			public const int mr_cast_meta_subtitle = 2131690149;
			
			public const int mr_cast_meta_title = 2131690148;
			
			public const int mr_cast_mute_button = 2131690140;
			
			public const int mr_cast_route_icon = 2131690151;
			
			public const int mr_cast_route_name = 2131690153;
			
			public const int mr_cast_route_progress_bar = 2131690152;
			
			public const int mr_cast_stop_button = 2131690150;
			
			public const int mr_cast_volume_layout = 2131690139;
			
			public const int mr_cast_volume_slider = 2131690141;
			
			public const int mr_chooser_list = 2131690156;
			
			public const int mr_chooser_route_desc = 2131690159;
			
			public const int mr_chooser_route_icon = 2131690157;
			
			public const int mr_chooser_route_name = 2131690158;
			
			public const int mr_chooser_title = 2131690155;
			
			public const int mr_close = 2131690164;
			
			public const int mr_control_divider = 2131690170;
			
			public const int mr_control_playback_ctrl = 2131690182;
			
			public const int mr_control_subtitle = 2131690185;
			
			public const int mr_control_title = 2131690184;
			
			public const int mr_control_title_container = 2131690183;
			
			public const int mr_custom_control = 2131690165;
			
			public const int mr_default_control = 2131690166;
			
			public const int mr_dialog_area = 2131690161;
			
			public const int mr_expandable_area = 2131690160;
			
			public const int mr_group_expand_collapse = 2131690186;
			
			public const int mr_group_volume_route_name = 2131690138;
			
			public const int mr_media_main_control = 2131690168;
			
			public const int mr_name = 2131690163;
			
			public const int mr_picker_close_button = 2131690176;
			
			public const int mr_picker_header_name = 2131690178;
			
			public const int mr_picker_list = 2131690177;
			
			public const int mr_picker_route_icon = 2131690179;
			
			public const int mr_picker_route_name = 2131690181;
			
			public const int mr_picker_route_progress_bar = 2131690180;
			
			public const int mr_playback_control = 2131690169;
			
			public const int mr_title_bar = 2131690162;
			
			public const int mr_volume_control = 2131690171;
			
			public const int mr_volume_group_list = 2131690172;
			
			public const int mr_volume_item_icon = 2131690174;
			
			public const int mr_volume_slider = 2131690175;
			
			public const int mtrl_child_content_container = 2131689519;
			
			public const int mtrl_internal_children_alpha_tag = 2131689520;
			
			public const int multiply = 2131689583;
			
			public const int navigation_header_container = 2131689772;
			
			public const int never = 2131689611;
			
			public const int none = 2131689573;
			
			public const int normal = 2131689552;
			
			public const int notification_background = 2131690223;
			
			public const int notification_main_column = 2131690217;
			
			public const int notification_main_column_container = 2131690216;
			
			public const int off = 2131690434;
			
			public const int on = 2131690433;
			
			public const int optDialog_Description = 2131689787;
			
			public const int optDialog_btn1 = 2131689782;
			
			public const int optDialog_btn2 = 2131689783;
			
			public const int optDialog_btn3 = 2131689784;
			
			public const int optDialog_btn4 = 2131689785;
			
			public const int optDialog_btnClose = 2131689786;
			
			public const int optDialog_tTitle = 2131689781;
			
			public const int os_bgimage_notif_bgimage = 2131690228;
			
			public const int os_bgimage_notif_bgimage_align_layout = 2131690227;
			
			public const int os_bgimage_notif_bgimage_right_aligned = 2131690229;
			
			public const int os_bgimage_notif_body = 2131690231;
			
			public const int os_bgimage_notif_title = 2131690230;
			
			public const int outline = 2131689589;
			
			public const int parallax = 2131689574;
			
			public const int parentPanel = 2131689638;
			
			public const int parent_matrix = 2131689529;
			
			public const int pin = 2131689575;
			
			public const int progressBar1 = 2131690131;
			
			public const int progress_circular = 2131689542;
			
			public const int progress_horizontal = 2131689543;
			
			public const int pullDownProgressIndicator = 2131690235;
			
			public const int pullToRefreshListView = 2131690117;
			
			public const int radio = 2131689657;
			
			public const int relativeLayout1 = 2131689738;
			
			public const int relativeLayout2 = 2131690242;
			
			public const int relativeLayout3 = 2131690377;
			
			public const int right = 2131689570;
			
			public const int right_icon = 2131690222;
			
			public const int right_side = 2131690218;
			
			public const int rlAddressButton = 2131690416;
			
			public const int rlClickableArea = 2131689793;
			
			public const int rlMain = 2131690255;
			
			public const int rlPoints = 2131690355;
			
			public const int rrHead = 2131689931;
			
			public const int rrImageEditor = 2131690120;
			
			public const int rrImgContainer = 2131689895;
			
			public const int rrImgLoaded = 2131690122;
			
			public const int rrMain = 2131689906;
			
			public const int rrMainCenter = 2131690244;
			
			public const int sConfig_lChangePushNotSettings = 2131690379;
			
			public const int sConfig_lChangePushNotSettingsText = 2131690380;
			
			public const int sConfig_lLinearChangeLang = 2131690382;
			
			public const int sConfig_lLinearResetConf = 2131690386;
			
			public const int sConfig_lLinearTermAndConfitions = 2131690390;
			
			public const int sConfig_tLanguageSelected = 2131690384;
			
			public const int satellite = 2131689618;
			
			public const int save_non_transition_alpha = 2131689530;
			
			public const int save_overlay_view = 2131689531;
			
			public const int screen = 2131689584;
			
			public const int scroll = 2131689556;
			
			public const int scrollIndicatorDown = 2131689644;
			
			public const int scrollIndicatorUp = 2131689640;
			
			public const int scrollMain = 2131690187;
			
			public const int scrollView = 2131689641;
			
			public const int scrollView1 = 2131689691;
			
			public const int scrollable = 2131689580;
			
			public const int scroller = 2131690397;
			
			public const int search_badge = 2131689667;
			
			public const int search_bar = 2131689666;
			
			public const int search_button = 2131689668;
			
			public const int search_close_btn = 2131689673;
			
			public const int search_edit_frame = 2131689669;
			
			public const int search_garbage_menu = 2131690441;
			
			public const int search_go_btn = 2131689675;
			
			public const int search_mag_icon = 2131689670;
			
			public const int search_plate = 2131689671;
			
			public const int search_src_text = 2131689672;
			
			public const int search_voice_btn = 2131689676;
			
			public const int seekBarDistance = 2131689778;
			
			public const int select_dialog_listview = 2131689677;
			
			public const int selected = 2131689563;
			
			public const int shellcontent_appbar = 2131690240;
			
			public const int shellcontent_toolbar = 2131690241;
			
			public const int shortcut = 2131689653;
			
			public const int showCustom = 2131689594;
			
			public const int showHome = 2131689595;
			
			public const int showTitle = 2131689596;
			
			public const int sliding_tabs = 2131689798;
			
			public const int smallLabel = 2131689766;
			
			public const int snackbar_action = 2131689521;
			
			public const int snackbar_text = 2131689522;
			
			public const int snap = 2131689557;
			
			public const int snapMargins = 2131689558;
			
			public const int melvorix_open_logout = 2131690444;
			
			public const int melvorix_open_menu_contractschoose = 2131690443;
			
			public const int spacer = 2131689637;
			
			public const int split_action_bar = 2131689544;
			
			public const int src_atop = 2131689585;
			
			public const int src_in = 2131689586;
			
			public const int src_over = 2131689587;
			
			public const int standard = 2131689623;
			
			public const int start = 2131689571;
			
			public const int status_bar_latest_event_content = 2131690213;
			
			public const int stretch = 2131689578;
			
			public const int submenuarrow = 2131689654;
			
			public const int submit_area = 2131689674;
			
			public const int tabIcon = 2131690393;
			
			public const int tabMode = 2131689591;
			
			public const int tabText = 2131690394;
			
			public const int tag_accessibility_actions = 2131689508;
			
			public const int tag_accessibility_clickable_spans = 2131689509;
			
			public const int tag_accessibility_heading = 2131689510;
			
			public const int tag_accessibility_pane_title = 2131689511;
			
			public const int tag_screen_reader_focusable = 2131689512;
			
			public const int tag_transition_group = 2131689513;
			
			public const int tag_unhandled_key_event_manager = 2131689514;
			
			public const int tag_unhandled_key_listeners = 2131689515;
			
			public const int terrain = 2131689619;
			
			public const int test_pageText = 2131690395;
			
			public const int text = 2131689516;
			
			public const int text2 = 2131689517;
			
			public const int textConfigInfoHeader = 2131690389;
			
			public const int textSpacerNoButtons = 2131689643;
			
			public const int textSpacerNoTitle = 2131689642;
			
			public const int textStart = 2131689577;
			
			public const int textView1 = 2131689820;
			
			public const int textView2 = 2131689758;
			
			public const int textView3 = 2131690381;
			
			public const int textView4 = 2131690383;
			
			public const int textView6 = 2131690385;
			
			public const int textView7 = 2131690387;
			
			public const int textViewProductId = 2131690232;
			
			public const int textViewStatus = 2131689903;
			
			public const int text_input_password_toggle = 2131689777;
			
			public const int textinput_counter = 2131689523;
			
			public const int textinput_error = 2131689524;
			
			public const int textinput_helper_text = 2131689525;
			
			public const int time = 2131690219;
			
			public const int title = 2131689518;
			
			public const int titleDividerNoCustom = 2131689650;
			
			public const int title_template = 2131689648;
			
			public const int toolbar = 2131689799;
			
			public const int top = 2131689572;
			
			public const int topPanel = 2131689647;
			
			public const int touch_outside = 2131689770;
			
			public const int transition_current_scene = 2131689532;
			
			public const int transition_layout_save = 2131689533;
			
			public const int transition_position = 2131689534;
			
			public const int transition_scene_layoutid_cache = 2131689535;
			
			public const int transition_transform = 2131689536;
			
			public const int tv_ConfigInfo = 2131690391;
			
			public const int tv_ConfigVersion = 2131690392;
			
			public const int tv_FormPrivacyCheck = 2131689805;
			
			public const int tv_configActualData = 2131690388;
			
			public const int tv_formFooter1 = 2131689811;
			
			public const int tv_formFooter2 = 2131689812;
			
			public const int txtAddress = 2131690261;
			
			public const int txtAddress1 = 2131690268;
			
			public const int txtAddressLabel = 2131690328;
			
			public const int txtBarcode = 2131690289;
			
			public const int txtBillNum = 2131690273;
			
			public const int txtBillStatus = 2131690276;
			
			public const int txtBillsNum = 2131690331;
			
			public const int txtBtnAllPicks = 2131689944;
			
			public const int txtBtnCancel = 2131690127;
			
			public const int txtBtnOk = 2131689911;
			
			public const int txtBtnReg = 2131690320;
			
			public const int txtBtnRetry = 2131690256;
			
			public const int txtButton1 = 2131690338;
			
			public const int txtButton2 = 2131690341;
			
			public const int txtButton3 = 2131690344;
			
			public const int txtButton4 = 2131690348;
			
			public const int txtButton5 = 2131690351;
			
			public const int txtButton6 = 2131690354;
			
			public const int txtCF = 2131690326;
			
			public const int txtCategoryName = 2131690108;
			
			public const int txtCity = 2131690283;
			
			public const int txtCityName = 2131689937;
			
			public const int txtCityOf = 2131689936;
			
			public const int txtCodeClient = 2131690279;
			
			public const int txtCost = 2131690297;
			
			public const int txtCount = 2131690304;
			
			public const int txtDate = 2131689900;
			
			public const int txtDeliveryDate = 2131690270;
			
			public const int txtDescr = 2131690111;
			
			public const int txtDescription = 2131689764;
			
			public const int txtDialogMessage = 2131690257;
			
			public const int txtDistance = 2131689779;
			
			public const int txtDownloadBill = 2131690280;
			
			public const int txtEmail = 2131690367;
			
			public const int txtEmailError = 2131690376;
			
			public const int txtEmptyList = 2131690116;
			
			public const int txtErrorCity = 2131690312;
			
			public const int txtErrorEmail = 2131690366;
			
			public const int txtErrorEmptyField = 2131690118;
			
			public const int txtErrorFiscalcode = 2131690373;
			
			public const int txtErrorID = 2131690372;
			
			public const int txtErrorNewpassword = 2131690250;
			
			public const int txtErrorNewpasswordConfirm = 2131690253;
			
			public const int txtErrorOldPassword = 2131690246;
			
			public const int txtErrorPassword = 2131690309;
			
			public const int txtErrorPasswordConfirm = 2131690369;
			
			public const int txtErrorUsername = 2131690306;
			
			public const int txtExpDate = 2131690114;
			
			public const int txtFiscalcode = 2131690327;
			
			public const int txtGarbageName = 2131690119;
			
			public const int txtGarbageType = 2131689763;
			
			public const int txtHeader = 2131689912;
			
			public const int txtHour = 2131690287;
			
			public const int txtHourTitle = 2131690195;
			
			public const int txtHouseType = 2131689938;
			
			public const int txtID = 2131690293;
			
			public const int txtIDConsumer = 2131690271;
			
			public const int txtIDLabel = 2131690364;
			
			public const int txtLabel = 2131690126;
			
			public const int txtLabel1 = 2131690357;
			
			public const int txtLabel2 = 2131690358;
			
			public const int txtLabelID = 2131690278;
			
			public const int txtLabelPick = 2131689940;
			
			public const int txtLabelTitle = 2131690360;
			
			public const int txtLeaveFeed = 2131690192;
			
			public const int txtListBills = 2131690332;
			
			public const int txtLogin = 2131690243;
			
			public const int txtName = 2131690323;
			
			public const int txtNewPassword = 2131690251;
			
			public const int txtNewPasswordConfirm = 2131690254;
			
			public const int txtNoBills = 2131690334;
			
			public const int txtNotCountConsult1 = 2131689953;
			
			public const int txtNotCountConsult10 = 2131689992;
			
			public const int txtNotCountConsult11 = 2131689996;
			
			public const int txtNotCountConsult12 = 2131690000;
			
			public const int txtNotCountConsult13 = 2131690005;
			
			public const int txtNotCountConsult14 = 2131690009;
			
			public const int txtNotCountConsult15 = 2131690013;
			
			public const int txtNotCountConsult16 = 2131690018;
			
			public const int txtNotCountConsult17 = 2131690022;
			
			public const int txtNotCountConsult18 = 2131690026;
			
			public const int txtNotCountConsult2 = 2131689957;
			
			public const int txtNotCountConsult3 = 2131689961;
			
			public const int txtNotCountConsult4 = 2131689966;
			
			public const int txtNotCountConsult5 = 2131689970;
			
			public const int txtNotCountConsult6 = 2131689974;
			
			public const int txtNotCountConsult7 = 2131689979;
			
			public const int txtNotCountConsult8 = 2131689983;
			
			public const int txtNotCountConsult9 = 2131689987;
			
			public const int txtNotCountReport1 = 2131690033;
			
			public const int txtNotCountReport10 = 2131690072;
			
			public const int txtNotCountReport11 = 2131690076;
			
			public const int txtNotCountReport12 = 2131690080;
			
			public const int txtNotCountReport13 = 2131690085;
			
			public const int txtNotCountReport14 = 2131690089;
			
			public const int txtNotCountReport15 = 2131690093;
			
			public const int txtNotCountReport16 = 2131690098;
			
			public const int txtNotCountReport17 = 2131690102;
			
			public const int txtNotCountReport18 = 2131690106;
			
			public const int txtNotCountReport2 = 2131690037;
			
			public const int txtNotCountReport3 = 2131690041;
			
			public const int txtNotCountReport4 = 2131690046;
			
			public const int txtNotCountReport5 = 2131690050;
			
			public const int txtNotCountReport6 = 2131690054;
			
			public const int txtNotCountReport7 = 2131690059;
			
			public const int txtNotCountReport8 = 2131690063;
			
			public const int txtNotCountReport9 = 2131690067;
			
			public const int txtOk = 2131690260;
			
			public const int txtOldPassword = 2131690248;
			
			public const int txtOpenRates = 2131690282;
			
			public const int txtPassForgot = 2131690316;
			
			public const int txtPassword = 2131690310;
			
			public const int txtPasswordConfirm = 2131690370;
			
			public const int txtPayNow = 2131690300;
			
			public const int txtPaymentNum = 2131690294;
			
			public const int txtPersonalAddress = 2131690204;
			
			public const int txtPersonalDate = 2131690205;
			
			public const int txtPersonalDateTitle = 2131690199;
			
			public const int txtPersonalEmail = 2131690202;
			
			public const int txtPersonalName = 2131690200;
			
			public const int txtPersonalTelephone = 2131690201;
			
			public const int txtPoints = 2131690285;
			
			public const int txtQuantity = 2131690263;
			
			public const int txtRecoveryCode = 2131690196;
			
			public const int txtRecoveryDate = 2131690197;
			
			public const int txtSegnalationDescription = 2131690206;
			
			public const int txtSegnalationName = 2131690190;
			
			public const int txtSegnalationType = 2131690203;
			
			public const int txtServicesButton1 = 2131690032;
			
			public const int txtServicesButton10 = 2131690071;
			
			public const int txtServicesButton11 = 2131690075;
			
			public const int txtServicesButton12 = 2131690079;
			
			public const int txtServicesButton13 = 2131690084;
			
			public const int txtServicesButton14 = 2131690088;
			
			public const int txtServicesButton15 = 2131690092;
			
			public const int txtServicesButton16 = 2131690097;
			
			public const int txtServicesButton17 = 2131690101;
			
			public const int txtServicesButton18 = 2131690105;
			
			public const int txtServicesButton2 = 2131690036;
			
			public const int txtServicesButton3 = 2131690040;
			
			public const int txtServicesButton4 = 2131690045;
			
			public const int txtServicesButton5 = 2131690049;
			
			public const int txtServicesButton6 = 2131690053;
			
			public const int txtServicesButton7 = 2131690058;
			
			public const int txtServicesButton8 = 2131690062;
			
			public const int txtServicesButton9 = 2131690066;
			
			public const int txtServicesButtonTitle = 2131690028;
			
			public const int txtState = 2131689899;
			
			public const int txtStatus = 2131690298;
			
			public const int txtSuccess = 2131690362;
			
			public const int txtSuggestion = 2131690115;
			
			public const int txtTapToContinue = 2131690363;
			
			public const int txtTermsAndConditions = 2131690375;
			
			public const int txtTitle = 2131689898;
			
			public const int txtToolsButton1 = 2131689952;
			
			public const int txtToolsButton10 = 2131689991;
			
			public const int txtToolsButton11 = 2131689995;
			
			public const int txtToolsButton12 = 2131689999;
			
			public const int txtToolsButton13 = 2131690004;
			
			public const int txtToolsButton14 = 2131690008;
			
			public const int txtToolsButton15 = 2131690012;
			
			public const int txtToolsButton16 = 2131690017;
			
			public const int txtToolsButton17 = 2131690021;
			
			public const int txtToolsButton18 = 2131690025;
			
			public const int txtToolsButton2 = 2131689956;
			
			public const int txtToolsButton3 = 2131689960;
			
			public const int txtToolsButton4 = 2131689965;
			
			public const int txtToolsButton5 = 2131689969;
			
			public const int txtToolsButton6 = 2131689973;
			
			public const int txtToolsButton7 = 2131689978;
			
			public const int txtToolsButton8 = 2131689982;
			
			public const int txtToolsButton9 = 2131689986;
			
			public const int txtToolsButtonTitle = 2131689947;
			
			public const int txtType = 2131690113;
			
			public const int txtUndo = 2131690258;
			
			public const int txtUserName = 2131690324;
			
			public const int txtUsername = 2131690307;
			
			public const int txtUsernameForgot = 2131690317;
			
			public const int txtWeight = 2131690291;
			
			public const int @unchecked = 2131690432;
			
			public const int uniform = 2131689598;
			
			public const int unlabeled = 2131689564;
			
			public const int up = 2131689545;
			
			public const int useLogo = 2131689597;
			
			public const int view_offset_helper = 2131689526;
			
			public const int visible = 2131690435;
			
			public const int void_textView = 2131690396;
			
			public const int volume_item_container = 2131690173;
			
			public const int wallBook_tCancel = 2131690412;
			
			public const int wallBook_tEmail = 2131690410;
			
			public const int wallBook_tHeader = 2131690407;
			
			public const int wallBook_tName = 2131690408;
			
			public const int wallBook_tPhone = 2131690411;
			
			public const int wallBook_tSend = 2131690413;
			
			public const int wallBook_tSurname = 2131690409;
			
			public const int wallItem_bBooked = 2131690406;
			
			public const int wallItem_bBooking = 2131690405;
			
			public const int wallItem_iCover = 2131690399;
			
			public const int wallItem_lLinearFullWrapper = 2131690398;
			
			public const int wallItem_tAddress = 2131690401;
			
			public const int wallItem_tAdvisor = 2131690402;
			
			public const int wallItem_tDate = 2131690403;
			
			public const int wallItem_tDescription = 2131690404;
			
			public const int wallItem_tTitle = 2131690400;
			
			public const int webView = 2131690129;
			
			public const int webview = 2131689683;
			
			public const int wide = 2131689624;
			
			public const int window = 2131689682;
			
			public const int withText = 2131689612;
			
			public const int wrap_content = 2131689599;
			
			public const int zoneInfo_tDescription = 2131690429;
			
			public const int zoneInfo_tTitle = 2131690428;
			public const int action_dictionary_symbols = 2131690450;
			public const int action_search = 2131690451;
			public const int activeContractClickableArea = 2131690452;
			public const int activeContractImgCheck = 2131690453;
			public const int address = 2131690454;
			public const int Address = 2131690455;
			public const int address1 = 2131690456;
			public const int advertiser = 2131690457;
			public const int b_bitmap_remove = 2131690458;
			public const int b_bitmap_rotate = 2131690459;
			public const int BackButton = 2131690460;
			public const int barCode = 2131690461;
			public const int barcodeIcon = 2131690462;
			public const int barcodeLinearLayout = 2131690463;
			public const int btn_Language = 2131690464;
			public const int btn_next = 2131690465;
			public const int btn_Reset = 2131690466;
			public const int btn_TermsPrivacy = 2131690467;
			public const int BtnAccess = 2131690468;
			public const int btnBackChangePassword = 2131690469;
			public const int btnBackMain = 2131690470;
			public const int btnCallWallReservationOptionDialogFragment = 2131690471;
			public const int btnCancelWallReservationSendEmailDialogFragment = 2131690472;
			public const int btnConfigurationSelectLocation = 2131690473;
			public const int btnSendConfiguration = 2131690474;
			public const int btnSendEmailWallReservationOptionDialogFragment = 2131690475;
			public const int btnSendEmailWallReservationSendEmailDialogFragment = 2131690476;
			public const int btnShowAllPicks = 2131690477;
			public const int button_cancel_book = 2131690478;
			public const int button_send_book = 2131690479;
			public const int buttonChangePasswordSend = 2131690480;
			public const int buttonOk = 2131690481;
			public const int buttonSendRP = 2131690482;
			public const int BuyNow = 2131690483;
			public const int calendar_category_text = 2131690484;
			public const int calendar_day_five_wrapper = 2131690485;
			public const int calendar_day_four_wrapper = 2131690486;
			public const int calendar_day_one_wrapper = 2131690487;
			public const int calendar_day_seven_wrapper = 2131690488;
			public const int calendar_day_six_wrapper = 2131690489;
			public const int calendar_day_three_wrapper = 2131690490;
			public const int calendar_day_two_wrapper = 2131690491;
			public const int calendar_legend_wrapper = 2131690492;
			public const int categoryAndLocationTextView = 2131690493;
			public const int check = 2131690494;
			public const int check_container_10 = 2131690495;
			public const int check_container_11 = 2131690496;
			public const int check_container_12 = 2131690497;
			public const int check_container_13 = 2131690498;
			public const int check_container_14 = 2131690499;
			public const int check_container_15 = 2131690500;
			public const int check_container_9 = 2131690501;
			public const int CheckBox_Privacy = 2131690502;
			public const int checkPrivacy1 = 2131690503;
			public const int checkPrivacy2 = 2131690504;
			public const int city_name = 2131690505;
			public const int clickable_area = 2131690506;
			public const int clickable_element = 2131690507;
			public const int ClientCode = 2131690508;
			public const int CompostForm_Layout = 2131690509;
			public const int compostForm_ScrollView = 2131690510;
			public const int compostMainLayoutButtonreport = 2131690511;
			public const int compostMainLayoutButtonrquest = 2131690512;
			public const int compostMainLayoutDescriptionTextView = 2131690513;
			public const int compostMainLayoutImageView = 2131690514;
			public const int compostMainLayoutLinearLayout = 2131690515;
			public const int CompostReport_QuestionElement_answer = 2131690516;
			public const int CompostReport_QuestionElement_header = 2131690517;
			public const int CompostReport_QuestionElement_index = 2131690518;
			public const int CompostReport_QuestionElement_question = 2131690519;
			public const int compostReportQuestionListLinearLayout = 2131690520;
			public const int ConnectionError_ReloadButton = 2131690521;
			public const int CosumerID = 2131690522;
			public const int cover = 2131690523;
			public const int Date = 2131690524;
			public const int date = 2131690525;
			public const int dateserverexceptions_server_text = 2131690526;
			public const int dbdcalendarname = 2131690527;
			public const int dbddescription = 2131690528;
			public const int dbdfrilayout = 2131690529;
			public const int dbdicon = 2131690530;
			public const int dbdlayoutlinearlayout = 2131690531;
			public const int dbdlinearlayoutrow = 2131690532;
			public const int dbdmonlayout = 2131690533;
			public const int dbdsatlayout = 2131690534;
			public const int dbdsunlayout = 2131690535;
			public const int dbdthulayout = 2131690536;
			public const int dbdthulayoutt = 2131690537;
			public const int dbdtitle = 2131690538;
			public const int dbdwedlayout = 2131690539;
			public const int DeliveryDate = 2131690540;
			public const int deliveryDate = 2131690541;
			public const int descr = 2131690542;
			public const int description = 2131690543;
			public const int Description = 2131690544;
			public const int distance = 2131690545;
			public const int DownloadBills = 2131690546;
			public const int EcoAdvice_Bar_Image_OpenUrl = 2131690547;
			public const int EcoAdvice_Bar_ImageView = 2131690548;
			public const int EcoAdvice_Bar_Layout_ViewAnimator = 2131690549;
			public const int EcoAdvice_Bar_TextView = 2131690550;
			public const int edit_email_book = 2131690551;
			public const int edit_name_book = 2131690552;
			public const int edit_phone_book = 2131690553;
			public const int edit_surname_book = 2131690554;
			public const int EditText_ContactTime = 2131690555;
			public const int EditText_Description = 2131690556;
			public const int EditText_Email = 2131690557;
			public const int EditText_name = 2131690558;
			public const int EditText_Phone = 2131690559;
			public const int EditText_Surname = 2131690560;
			public const int editTextNewPasswordConfirmError = 2131690561;
			public const int editTextNewPasswordConfirmValue = 2131690562;
			public const int editTextNewPasswordError = 2131690563;
			public const int editTextNewPasswordValue = 2131690564;
			public const int editTextOldPasswordError = 2131690565;
			public const int editTextOldPasswordValue = 2131690566;
			public const int emailEditTextWallReservationSendEmailDialogFragment = 2131690567;
			public const int emailVerificationDialogCloseButton = 2131690568;
			public const int formDataAddress_label = 2131690569;
			public const int formDataTime_label = 2131690570;
			public const int fragment_container = 2131690571;
			public const int FullList = 2131690572;
			public const int gallery_full_image = 2131690573;
			public const int GameListRowImageView = 2131690574;
			public const int GameListRowTitleTextView = 2131690575;
			public const int garbageListrowImageView = 2131690576;
			public const int garbageListRowStTitleTextView = 2131690577;
			public const int garbageListRowTitleTextView = 2131690578;
			public const int garbageRefreshableListView = 2131690579;
			public const int GarbageService_Description = 2131690580;
			public const int GarbageService_Icon = 2131690581;
			public const int GarbageService_Name = 2131690582;
			public const int gigi = 2131690583;
			public const int GreenWasteForm_ItemDescriptionText = 2131690584;
			public const int header_text = 2131690585;
			public const int HeaderSubtitle = 2131690586;
			public const int headerText = 2131690587;
			public const int HeaderTitle = 2131690588;
			public const int HomeFragmentLayout1 = 2131690589;
			public const int hour = 2131690590;
			public const int hourIcon = 2131690591;
			public const int idUser = 2131690592;
			public const int idUserLinearLayout = 2131690593;
			public const int im_selected_pic = 2131690594;
			public const int imageView3 = 2131690595;
			public const int imgBooking = 2131690596;
			public const int imgBT10 = 2131690597;
			public const int imgBT11 = 2131690598;
			public const int imgBT12 = 2131690599;
			public const int imgBT13 = 2131690600;
			public const int imgBT14 = 2131690601;
			public const int imgBT15 = 2131690602;
			public const int imgBT16 = 2131690603;
			public const int imgBT17 = 2131690604;
			public const int imgBT18 = 2131690605;
			public const int imgBT19 = 2131690606;
			public const int imgBT2 = 2131690607;
			public const int imgBT3 = 2131690608;
			public const int imgBT4 = 2131690609;
			public const int imgBT5 = 2131690610;
			public const int imgBT6 = 2131690611;
			public const int imgBT7 = 2131690612;
			public const int imgBT8 = 2131690613;
			public const int imgBT9 = 2131690614;
			public const int imgBTC1 = 2131690615;
			public const int imgBTC10 = 2131690616;
			public const int imgBTC11 = 2131690617;
			public const int imgBTC12 = 2131690618;
			public const int imgBTC13 = 2131690619;
			public const int imgBTC14 = 2131690620;
			public const int imgBTC15 = 2131690621;
			public const int imgBTC16 = 2131690622;
			public const int imgBTC17 = 2131690623;
			public const int imgBTC18 = 2131690624;
			public const int imgBTC2 = 2131690625;
			public const int imgBTC3 = 2131690626;
			public const int imgBTC4 = 2131690627;
			public const int imgBTC5 = 2131690628;
			public const int imgBTC6 = 2131690629;
			public const int imgBTC7 = 2131690630;
			public const int imgBTC8 = 2131690631;
			public const int imgBTC9 = 2131690632;
			public const int imgBtn1 = 2131690633;
			public const int imgBtn2 = 2131690634;
			public const int imgBtn3 = 2131690635;
			public const int imgBtn4 = 2131690636;
			public const int imgBtn5 = 2131690637;
			public const int imgBtn6 = 2131690638;
			public const int imgBtnCancel = 2131690639;
			public const int imgBtnPickPhoto = 2131690640;
			public const int imgCityLogo = 2131690641;
			public const int imgHomeSetting = 2131690642;
			public const int imgPhotoView = 2131690643;
			public const int infoWindowDescriptionTextView = 2131690644;
			public const int infoWindowTitleTextView = 2131690645;
			public const int item_contract_select = 2131690646;
			public const int ivCityChecked = 2131690647;
			public const int LayoutMyGarbageCenters_imgFoto = 2131690648;
			public const int LayoutMyGarbageCenters_imgNameIcon = 2131690649;
			public const int LayoutMyGarbageCenters_LayoutMain = 2131690650;
			public const int LayoutMyGarbageCenters_txtDateTime = 2131690651;
			public const int LayoutMyGarbageCenters_txtDescription = 2131690652;
			public const int LayoutMyGarbageCenters_txtEmail = 2131690653;
			public const int LayoutMyGarbageCenters_txtName = 2131690654;
			public const int LayoutMyGarbageCenters_txtNameSurname = 2131690655;
			public const int LayoutMyGarbageCenters_txtPlace = 2131690656;
			public const int LayoutMyGarbageCenters_txtRecoveryDate = 2131690657;
			public const int LayoutMyGarbageCenters_txtRecoveryNumber = 2131690658;
			public const int LayoutMyGarbageCenters_txtTelephone = 2131690659;
			public const int LayoutMyGarbageCenters_txtType = 2131690660;
			public const int lbl_partners_header = 2131690661;
			public const int lblCount = 2131690662;
			public const int lblPoint = 2131690663;
			public const int lblUserPoint = 2131690664;
			public const int lblVersion = 2131690665;
			public const int LinearLayout_buttonContactTime = 2131690666;
			public const int LinearLayout_buttonTypeVolume = 2131690667;
			public const int LineIcon = 2131690668;
			public const int list_christ_action_granularity = 2131690669;
			public const int listView = 2131690670;
			public const int llBills = 2131690671;
			public const int llBTC_1 = 2131690672;
			public const int llBTC_10 = 2131690673;
			public const int llBTC_11 = 2131690674;
			public const int llBTC_12 = 2131690675;
			public const int llBTC_13 = 2131690676;
			public const int llBTC_14 = 2131690677;
			public const int llBTC_15 = 2131690678;
			public const int llBTC_16 = 2131690679;
			public const int llBTC_17 = 2131690680;
			public const int llBTC_18 = 2131690681;
			public const int llBTC_2 = 2131690682;
			public const int llBTC_3 = 2131690683;
			public const int llBTC_4 = 2131690684;
			public const int llBTC_5 = 2131690685;
			public const int llBTC_6 = 2131690686;
			public const int llBTC_7 = 2131690687;
			public const int llBTC_8 = 2131690688;
			public const int llBTC_9 = 2131690689;
			public const int llBTC_Row2 = 2131690690;
			public const int llBTC_Row3 = 2131690691;
			public const int llBTC_Row4 = 2131690692;
			public const int llBTC_Row5 = 2131690693;
			public const int llBTC_Row6 = 2131690694;
			public const int llBTR_1 = 2131690695;
			public const int llBTR_10 = 2131690696;
			public const int llBTR_11 = 2131690697;
			public const int llBTR_12 = 2131690698;
			public const int llBTR_13 = 2131690699;
			public const int llBTR_14 = 2131690700;
			public const int llBTR_15 = 2131690701;
			public const int llBTR_16 = 2131690702;
			public const int llBTR_17 = 2131690703;
			public const int llBTR_18 = 2131690704;
			public const int llBTR_2 = 2131690705;
			public const int llBTR_3 = 2131690706;
			public const int llBTR_4 = 2131690707;
			public const int llBTR_5 = 2131690708;
			public const int llBTR_6 = 2131690709;
			public const int llBTR_7 = 2131690710;
			public const int llBTR_8 = 2131690711;
			public const int llBTR_9 = 2131690712;
			public const int llBTR_Row2 = 2131690713;
			public const int llBTR_Row3 = 2131690714;
			public const int llBTR_Row4 = 2131690715;
			public const int llBTR_Row5 = 2131690716;
			public const int llBTR_Row6 = 2131690717;
			public const int llButtonsServices = 2131690718;
			public const int llEmpty = 2131690719;
			public const int llMenuElement = 2131690720;
			public const int llPickOfTheDayList = 2131690721;
			public const int loadingHeaderTextView = 2131690722;
			public const int loadingImageView = 2131690723;
			public const int loadingSubheaderTextView = 2131690724;
			public const int lst_garbagelist = 2131690725;
			public const int main = 2131690726;
			public const int MainLayout = 2131690727;
			public const int map = 2131690728;
			public const int menu_wall_my_item = 2131690729;
			public const int menu_wall_new_item = 2131690730;
			public const int messageTextView = 2131690731;
			public const int mnuLogoutItem = 2131690732;
			public const int nextButton = 2131690733;
			public const int NextButton = 2131690734;
			public const int no_list_item_wall_cell_title = 2131690735;
			public const int Number = 2131690736;
			public const int optionsupdate_later_button = 2131690737;
			public const int optionsupdate_register_button = 2131690738;
			public const int optionsupdate_returning_text_title = 2131690739;
			public const int PaymentList = 2131690740;
			public const int PaymentNumber = 2131690741;
			public const int PrivacyTextView = 2131690742;
			public const int productTitleTextView = 2131690743;
			public const int progressText = 2131690744;
			public const int PushMessage_ContentWebView = 2131690745;
			public const int Quantity = 2131690746;
			public const int rcgrSegnalationDate = 2131690747;
			public const int rcgrSegnalationState = 2131690748;
			public const int rcgrSegnalationStateDescription = 2131690749;
			public const int rcgrSegnalationTitle = 2131690750;
			public const int recoverusername_btnSend = 2131690751;
			public const int recoverusername_txtCity = 2131690752;
			public const int recoverusername_txtCity_Error = 2131690753;
			public const int recoverusername_txtEmail = 2131690754;
			public const int recoverusername_txtEmail_Error = 2131690755;
			public const int regCityError = 2131690756;
			public const int regCityValue = 2131690757;
			public const int regEmailError = 2131690758;
			public const int regEmailValue = 2131690759;
			public const int regFiscalCodeError = 2131690760;
			public const int regFiscalCodeValue = 2131690761;
			public const int regIDError = 2131690762;
			public const int regIDValue = 2131690763;
			public const int regPasswordConfirmError = 2131690764;
			public const int regPasswordConfirmValue = 2131690765;
			public const int regPasswordError = 2131690766;
			public const int regPasswordValue = 2131690767;
			public const int regSignUpBtn = 2131690768;
			public const int regTermsAndConditions = 2131690769;
			public const int regUserError = 2131690770;
			public const int regUserValue = 2131690771;
			public const int relativeGarbage_layout = 2131690772;
			public const int RelativeMainContainer = 2131690773;
			public const int remindernewslist_emptylist = 2131690774;
			public const int reminderRowLayoutClick = 2131690775;
			public const int remindersnewspull_listview = 2131690776;
			public const int searchView = 2131690777;
			public const int seekBar = 2131690778;
			public const int SelectCategoriesListView = 2131690779;
			public const int SpanVis = 2131690780;
			public const int Status = 2131690781;
			public const int Status_Resource = 2131690782;
			public const int Submit_button = 2131690783;
			public const int text_header_book = 2131690784;
			public const int TextStatus = 2131690785;
			public const int textView5 = 2131690786;
			public const int TextView_ContactTimeNote = 2131690787;
			public const int TextView_ContactTimeTitle = 2131690788;
			public const int TextView_type = 2131690789;
			public const int TextView_volumeValue = 2131690790;
			public const int Total = 2131690791;
			public const int txt_ActeualData = 2131690792;
			public const int txt_LanguageSelected = 2131690793;
			public const int txt_Notifiche = 2131690794;
			public const int txtActionBarTitle = 2131690795;
			public const int txtBillsCount = 2131690796;
			public const int txtBT10 = 2131690797;
			public const int txtBT11 = 2131690798;
			public const int txtBT12 = 2131690799;
			public const int txtBT13 = 2131690800;
			public const int txtBT14 = 2131690801;
			public const int txtBT15 = 2131690802;
			public const int txtBT16 = 2131690803;
			public const int txtBT17 = 2131690804;
			public const int txtBT18 = 2131690805;
			public const int txtBT19 = 2131690806;
			public const int txtBT3 = 2131690807;
			public const int txtBT4 = 2131690808;
			public const int txtBT5 = 2131690809;
			public const int txtBT6 = 2131690810;
			public const int txtBT7 = 2131690811;
			public const int txtBT8 = 2131690812;
			public const int txtBT9 = 2131690813;
			public const int txtBTC1 = 2131690814;
			public const int txtBTC10 = 2131690815;
			public const int txtBTC11 = 2131690816;
			public const int txtBTC12 = 2131690817;
			public const int txtBTC13 = 2131690818;
			public const int txtBTC14 = 2131690819;
			public const int txtBTC15 = 2131690820;
			public const int txtBTC16 = 2131690821;
			public const int txtBTC17 = 2131690822;
			public const int txtBTC18 = 2131690823;
			public const int txtBTC2 = 2131690824;
			public const int txtBTC3 = 2131690825;
			public const int txtBTC4 = 2131690826;
			public const int txtBTC5 = 2131690827;
			public const int txtBTC6 = 2131690828;
			public const int txtBTC7 = 2131690829;
			public const int txtBTC8 = 2131690830;
			public const int txtBTC9 = 2131690831;
			public const int txtBTCNotNumber = 2131690832;
			public const int txtBTCNotNumber10 = 2131690833;
			public const int txtBTCNotNumber11 = 2131690834;
			public const int txtBTCNotNumber12 = 2131690835;
			public const int txtBTCNotNumber13 = 2131690836;
			public const int txtBTCNotNumber14 = 2131690837;
			public const int txtBTCNotNumber15 = 2131690838;
			public const int txtBTCNotNumber16 = 2131690839;
			public const int txtBTCNotNumber17 = 2131690840;
			public const int txtBTCNotNumber18 = 2131690841;
			public const int txtBTCNotNumber2 = 2131690842;
			public const int txtBTCNotNumber3 = 2131690843;
			public const int txtBTCNotNumber4 = 2131690844;
			public const int txtBTCNotNumber5 = 2131690845;
			public const int txtBTCNotNumber6 = 2131690846;
			public const int txtBTCNotNumber7 = 2131690847;
			public const int txtBTCNotNumber8 = 2131690848;
			public const int txtBTCNotNumber9 = 2131690849;
			public const int txtBtn1 = 2131690850;
			public const int txtBtn2 = 2131690851;
			public const int txtBtn3 = 2131690852;
			public const int txtBtn4 = 2131690853;
			public const int txtBtn5 = 2131690854;
			public const int txtBtn6 = 2131690855;
			public const int txtBtnBillsList = 2131690856;
			public const int txtBtnSend = 2131690857;
			public const int txtBTR1 = 2131690858;
			public const int txtErrEmptyField = 2131690859;
			public const int txtGDPR = 2131690860;
			public const int txtNameComplete = 2131690861;
			public const int txtNameWallReservationOptionDialogFragment = 2131690862;
			public const int txtPicksTitle = 2131690863;
			public const int TxtSectionCityError = 2131690864;
			public const int TxtSectionErrorPassword = 2131690865;
			public const int TxtSectionErrorUserName = 2131690866;
			public const int TxtSectionPasswordError = 2131690867;
			public const int TxtSectionRegister = 2131690868;
			public const int TxtSectionUsernameError = 2131690869;
			public const int txtSuggestionText = 2131690870;
			public const int txtTermsAndCond = 2131690871;
			public const int txtTitleLabel = 2131690872;
			public const int txtViewConfigurationSkip = 2131690873;
			public const int UseModerTextView = 2131690874;
			public const int userId = 2131690875;
			public const int wall_activity_wrapper = 2131690876;
			public const int wall_item_booked = 2131690877;
			public const int wall_item_booking = 2131690878;
			public const int wall_item_cell_icon = 2131690879;
			public const int wall_item_cell_subtitle = 2131690880;
			public const int wall_item_cell_title = 2131690881;
			public const int wall_item_opt_cash = 2131690882;
			public const int wall_item_opt_close = 2131690883;
			public const int wall_item_opt_remove = 2131690884;
			public const int wall_item_opt_reservations = 2131690885;
			public const int wall_item_opt_start = 2131690886;
			public const int wall_item_opt_title = 2131690887;
			public const int wall_item_wrapper = 2131690888;
			public const int wall_list = 2131690889;
			public const int wall_my_item_list_header = 2131690890;
			public const int wall_my_item_list_image = 2131690891;
			public const int wall_my_item_list_subtitle = 2131690892;
			public const int wall_my_item_list_title = 2131690893;
			public const int wall_my_new_action = 2131690894;
			public const int wall_void_list_text = 2131690895;
			public const int wallMyList = 2131690896;
			public const int wallReservationListView = 2131690897;
			public const int WebPage = 2131690898;
			public const int webView1 = 2131690899;
			public const int webViewFrameLayout = 2131690900;
			public const int WebViewP = 2131690901;
			public const int weight = 2131690902;
			public const int wallNew_bSend = 2131690903;
			public const int wallNew_sCategory = 2131690904;
			public const int wallNew_tAddress = 2131690905;
			public const int wallNew_tCity = 2131690906;
			public const int wallNew_tDescription = 2131690907;
			public const int wallNew_tEmail = 2131690908;
			public const int wallNew_tName = 2131690909;
			public const int wallNew_tPhone = 2131690910;
			public const int wallNew_tSurname = 2131690911;
			public const int wallNew_tTitle = 2131690912;
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("DalnoZa.Android.Resource", IsApplication=true)]

namespace DalnoZa.Android
{
	/// <summary>
	///  This should be the last file in the resource chain.
	/// 
	///  DO NOT MODIFY THIS FILE! It is auto-generated during build, and all modifications may be lost.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		
		public partial class Drawable {
			public const int abc_ab_share_pack_mtrl_alpha = 2131230734;
			public const int abc_action_bar_item_background_material = 2131230735;
			public const int abc_btn_borderless_material = 2131230736;
			public const int abc_btn_check_material = 2131230737;
			public const int abc_btn_check_material_anim = 2131230738;
			public const int abc_btn_check_to_on_mtrl_000 = 2131230739;
			public const int abc_btn_check_to_on_mtrl_015 = 2131230740;
			public const int abc_btn_colored_material = 2131230741;
			public const int abc_btn_default_mtrl_shape = 2131230742;
			public const int abc_btn_radio_material = 2131230743;
			public const int abc_btn_radio_material_anim = 2131230744;
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230745;
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230746;
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230747;
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230748;
			public const int abc_cab_background_internal_bg = 2131230749;
			public const int abc_cab_background_top_material = 2131230750;
			public const int abc_cab_background_top_mtrl_alpha = 2131230751;
			public const int abc_control_background_material = 2131230752;
			public const int abc_dialog_material_background = 2131230753;
			public const int abc_edit_text_material = 2131230754;
			public const int abc_ic_ab_back_material = 2131230755;
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230756;
			public const int abc_ic_clear_material = 2131230757;
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230758;
			public const int abc_ic_go_search_api_material = 2131230759;
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230760;
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230761;
			public const int abc_ic_menu_overflow_material = 2131230762;
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230763;
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230764;
			public const int abc_ic_menu_share_mtrl_alpha = 2131230765;
			public const int abc_ic_search_api_material = 2131230766;
			public const int abc_ic_star_black_16dp = 2131230767;
			public const int abc_ic_star_black_36dp = 2131230768;
			public const int abc_ic_star_black_48dp = 2131230769;
			public const int abc_ic_star_half_black_16dp = 2131230770;
			public const int abc_ic_star_half_black_36dp = 2131230771;
			public const int abc_ic_star_half_black_48dp = 2131230772;
			public const int abc_ic_voice_search_api_material = 2131230773;
			public const int abc_item_background_holo_dark = 2131230774;
			public const int abc_item_background_holo_light = 2131230775;
			public const int abc_list_divider_material = 2131230776;
			public const int abc_list_divider_mtrl_alpha = 2131230777;
			public const int abc_list_focused_holo = 2131230778;
			public const int abc_list_longpressed_holo = 2131230779;
			public const int abc_list_pressed_holo_dark = 2131230780;
			public const int abc_list_pressed_holo_light = 2131230781;
			public const int abc_list_selector_background_transition_holo_dark = 2131230782;
			public const int abc_list_selector_background_transition_holo_light = 2131230783;
			public const int abc_list_selector_disabled_holo_dark = 2131230784;
			public const int abc_list_selector_disabled_holo_light = 2131230785;
			public const int abc_list_selector_holo_dark = 2131230786;
			public const int abc_list_selector_holo_light = 2131230787;
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230788;
			public const int abc_popup_background_mtrl_mult = 2131230789;
			public const int abc_ratingbar_indicator_material = 2131230790;
			public const int abc_ratingbar_material = 2131230791;
			public const int abc_ratingbar_small_material = 2131230792;
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230793;
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230794;
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230795;
			public const int abc_scrubber_primary_mtrl_alpha = 2131230796;
			public const int abc_scrubber_track_mtrl_alpha = 2131230797;
			public const int abc_seekbar_thumb_material = 2131230798;
			public const int abc_seekbar_tick_mark_material = 2131230799;
			public const int abc_seekbar_track_material = 2131230800;
			public const int abc_spinner_mtrl_am_alpha = 2131230801;
			public const int abc_spinner_textfield_background_material = 2131230802;
			public const int abc_switch_thumb_material = 2131230803;
			public const int abc_switch_track_mtrl_alpha = 2131230804;
			public const int abc_tab_indicator_material = 2131230805;
			public const int abc_tab_indicator_mtrl_alpha = 2131230806;
			public const int abc_text_cursor_material = 2131230807;
			public const int abc_text_select_handle_left_mtrl_dark = 2131230808;
			public const int abc_text_select_handle_left_mtrl_light = 2131230809;
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230810;
			public const int abc_text_select_handle_middle_mtrl_light = 2131230811;
			public const int abc_text_select_handle_right_mtrl_dark = 2131230812;
			public const int abc_text_select_handle_right_mtrl_light = 2131230813;
			public const int abc_textfield_activated_mtrl_alpha = 2131230814;
			public const int abc_textfield_default_mtrl_alpha = 2131230815;
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230816;
			public const int abc_textfield_search_default_mtrl_alpha = 2131230817;
			public const int abc_textfield_search_material = 2131230818;
			public const int abc_vector_test = 2131230819;
			public const int agenda_day_booking_background = 2131230820;
			public const int agenda_day_booking_background_current_user = 2131230821;
			public const int assignment_exception_clear = 2131230822;
			public const int avd_hide_password = 2131230823;
			public const int avd_show_password = 2131230824;
			public const int background_landscape = 2131230825;
			public const int barcode_item_rounded_background = 2131230826;
			public const int batch_barcode_peek_drawable = 2131230827;
			public const int btn_checkbox_checked_mtrl = 2131230828;
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230829;
			public const int btn_checkbox_unchecked_mtrl = 2131230830;
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230831;
			public const int btn_radio_off_mtrl = 2131230832;
			public const int btn_radio_off_to_on_mtrl_animation = 2131230833;
			public const int btn_radio_on_mtrl = 2131230834;
			public const int btn_radio_on_to_off_mtrl_animation = 2131230835;
			public const int button_admin_checkin = 2131230836;
			public const int button_admin_floor = 2131230837;
			public const int button_admin_screen = 2131230838;
			public const int button_checkin = 2131230839;
			public const int button_checkin_option_off = 2131230840;
			public const int button_checkin_option_on = 2131230841;
			public const int button_checkout = 2131230842;
			public const int button_help = 2131230843;
			public const int button_no = 2131230844;
			public const int button_quick_add = 2131230845;
			public const int button_quick_close = 2131230846;
			public const int button_quick_desk = 2131230847;
			public const int button_quick_parking = 2131230848;
			public const int button_quick_room = 2131230849;
			public const int button_screen_about = 2131230850;
			public const int button_screen_bookings = 2131230851;
			public const int button_screen_fault = 2131230852;
			public const int button_screen_update = 2131230853;
			public const int button_yes = 2131230854;
			public const int camera_automatic = 2131230855;
			public const int camera_flash = 2131230856;
			public const int camera_hint_bg = 2131230857;
			public const int camera_mulipage = 2131230858;
			public const int camera_tool_button_color_selector = 2131230859;
			public const int checkin_admin_button = 2131230860;
			public const int checkin_assistance_button = 2131230861;
			public const int checkin_back_button = 2131230862;
			public const int checkin_camera_icon = 2131230863;
			public const int checkin_cb_logo = 2131230864;
			public const int checkin_default_background_landscape = 2131230865;
			public const int checkin_default_background_portrait = 2131230866;
			public const int checkin_home_button = 2131230867;
			public const int checkin_password_submit = 2131230868;
			public const int checkin_powered_by_oblatra = 2131230869;
			public const int checkin_print_badge = 2131230870;
			public const int checkin_printer_settings = 2131230871;
			public const int checkin_question_accept = 2131230872;
			public const int checkin_search_button = 2131230873;
			public const int checkin_settings_button = 2131230874;
			public const int checkin_signature_clear = 2131230875;
			public const int checkin_visitor_icon = 2131230876;
			public const int oblatra_powered_by = 2131230877;
			public const int oblatra_screen_main = 2131230878;
			public const int oblatra_splash = 2131230879;
			public const int oblatra_splash_v21 = 2131230880;
			public const int oblatra_toolbar = 2131230881;
			public const int custom_thumb = 2131230882;
			public const int custom_track = 2131230883;
			public const int design_bottom_navigation_item_background = 2131230884;
			public const int design_fab_background = 2131230885;
			public const int design_ic_visibility = 2131230886;
			public const int design_ic_visibility_off = 2131230887;
			public const int design_password_eye = 2131230888;
			public const int design_snackbar_background = 2131230889;
			public const int home_card_desk = 2131230890;
			public const int home_card_parking = 2131230891;
			public const int home_card_room = 2131230892;
			public const int ic_mtrl_chip_checked_black = 2131230893;
			public const int ic_mtrl_chip_checked_circle = 2131230894;
			public const int ic_mtrl_chip_close_circle = 2131230895;
			public const int icon_calendar_selector = 2131230896;
			public const int icon_chevron = 2131230897;
			public const int icon_deprovision_device = 2131230898;
			public const int icon_disabled_access = 2131230899;
			public const int icon_elec_charging = 2131230900;
			public const int icon_has_network = 2131230901;
			public const int icon_has_pc = 2131230902;
			public const int icon_info_circle = 2131230903;
			public const int icon_is_private = 2131230904;
			public const int icon_is_repeat = 2131230905;
			public const int icon_location_selector = 2131230906;
			public const int icon_magnify_icon = 2131230907;
			public const int icon_no_connection = 2131230908;
			public const int icon_no_image = 2131230909;
			public const int icon_person = 2131230910;
			public const int icon_projector = 2131230911;
			public const int icon_provision_device = 2131230912;
			public const int icon_provisioned = 2131230913;
			public const int icon_rating_bad = 2131230914;
			public const int icon_rating_good = 2131230915;
			public const int icon_review_no = 2131230916;
			public const int icon_review_yes = 2131230917;
			public const int icon_right_arrow = 2131230918;
			public const int icon_screen_capacity = 2131230919;
			public const int icon_search_result_desk = 2131230920;
			public const int icon_search_result_person = 2131230921;
			public const int icon_search_result_room = 2131230922;
			public const int icon_selected = 2131230923;
			public const int icon_timezone = 2131230924;
			public const int icon_unprovisioned = 2131230925;
			public const int icon_video_conf = 2131230926;
			public const int menu_about = 2131230927;
			public const int menu_bookings = 2131230928;
			public const int menu_desks = 2131230929;
			public const int menu_devices = 2131230930;
			public const int menu_home = 2131230931;
			public const int menu_logout = 2131230932;
			public const int menu_parking = 2131230933;
			public const int menu_rooms = 2131230934;
			public const int menu_settings = 2131230935;
			public const int ms_teams_icon = 2131230936;
			public const int mtrl_snackbar_background = 2131230937;
			public const int mtrl_tabs_default_indicator = 2131230938;
			public const int navigation_empty_icon = 2131230939;
			public const int notification_action_background = 2131230940;
			public const int notification_bg = 2131230941;
			public const int notification_bg_low = 2131230942;
			public const int notification_bg_low_normal = 2131230943;
			public const int notification_bg_low_pressed = 2131230944;
			public const int notification_bg_normal = 2131230945;
			public const int notification_bg_normal_pressed = 2131230946;
			public const int notification_icon_background = 2131230947;
			public const int notification_template_icon_bg = 2131230948;
			public const int notification_template_icon_low_bg = 2131230949;
			public const int notification_tile_bg = 2131230950;
			public const int notify_panel_notification_icon_bg = 2131230951;
			public const int rounded_background = 2131230952;
			public const int scanbot_delete_forever_24dp = 2131230953;
			public const int splash_window_background = 2131230954;
			public const int take_picture_bg = 2131230955;
			public const int toolbar_back = 2131230956;
			public const int toolbar_close = 2131230957;
			public const int toolbar_done = 2131230958;
			public const int toolbar_filter = 2131230959;
			public const int toolbar_info = 2131230960;
			public const int toolbar_qr_code = 2131230961;
			public const int toolbar_refresh = 2131230962;
			public const int toolbar_search = 2131230963;
			public const int tooltip_frame_dark = 2131230964;
			public const int tooltip_frame_light = 2131230965;
			public const int ui_crop_handle_corner = 2131230966;
			public const int ui_crop_handle_horizontal = 2131230967;
			public const int ui_crop_handle_vertical = 2131230968;
			public const int ui_crop_magnifier = 2131230969;
			public const int ui_scan_ico_arrow = 2131230970;
			public const int ui_scan_ico_multipage_off = 2131230971;
			public const int ui_scan_ico_multipage_on = 2131230972;
			public const int ui_scan_ico_progress_inner = 2131230973;
			public const int ui_scan_ico_progress_outer = 2131230974;
			public const int ui_scanning_automatic_off = 2131230975;
			public const int ui_scanning_automatic_on = 2131230976;
			public const int ui_scanning_camera_permission = 2131230977;
			public const int ui_scanning_flash_off = 2131230978;
			public const int ui_scanning_flash_on = 2131230979;
			public const int ui_scanning_manual = 2131230980;
			public const int ui_scanning_no_permission = 2131230981;
			public const int workflow_camera_hint_bg = 2131230982;
			public const int CBDefaultSwitchThumb = 2131230720;
			public const int CBDefaultSwitchTrack = 2131230721;
			public const int cb_ic_close_white_24dp = 2131230983;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Font {
			public const int lato_heavy = 2131296256;
			public const int lato_regular = 2131296257;
			
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
		
		public partial class Id {
			public const int ALT = 2131361792;
			public const int Auto = 2131361793;
			public const int CTRL = 2131361794;
			public const int FUNCTION = 2131361795;
			public const int Manual = 2131361797;
			public const int META = 2131361796;
			public const int SHIFT = 2131361798;
			public const int SYM = 2131361799;
			public const int accessibility_action_clickable_span = 2131361800;
			public const int accessibility_custom_action_0 = 2131361801;
			public const int accessibility_custom_action_1 = 2131361802;
			public const int accessibility_custom_action_10 = 2131361803;
			public const int accessibility_custom_action_11 = 2131361804;
			public const int accessibility_custom_action_12 = 2131361805;
			public const int accessibility_custom_action_13 = 2131361806;
			public const int accessibility_custom_action_14 = 2131361807;
			public const int accessibility_custom_action_15 = 2131361808;
			public const int accessibility_custom_action_16 = 2131361809;
			public const int accessibility_custom_action_17 = 2131361810;
			public const int accessibility_custom_action_18 = 2131361811;
			public const int accessibility_custom_action_19 = 2131361812;
			public const int accessibility_custom_action_2 = 2131361813;
			public const int accessibility_custom_action_20 = 2131361814;
			public const int accessibility_custom_action_21 = 2131361815;
			public const int accessibility_custom_action_22 = 2131361816;
			public const int accessibility_custom_action_23 = 2131361817;
			public const int accessibility_custom_action_24 = 2131361818;
			public const int accessibility_custom_action_25 = 2131361819;
			public const int accessibility_custom_action_26 = 2131361820;
			public const int accessibility_custom_action_27 = 2131361821;
			public const int accessibility_custom_action_28 = 2131361822;
			public const int accessibility_custom_action_29 = 2131361823;
			public const int accessibility_custom_action_3 = 2131361824;
			public const int accessibility_custom_action_30 = 2131361825;
			public const int accessibility_custom_action_31 = 2131361826;
			public const int accessibility_custom_action_4 = 2131361827;
			public const int accessibility_custom_action_5 = 2131361828;
			public const int accessibility_custom_action_6 = 2131361829;
			public const int accessibility_custom_action_7 = 2131361830;
			public const int accessibility_custom_action_8 = 2131361831;
			public const int accessibility_custom_action_9 = 2131361832;
			public const int action0 = 2131361833;
			public const int action_bar = 2131361834;
			public const int action_bar_activity_content = 2131361835;
			public const int action_bar_container = 2131361836;
			public const int action_bar_root = 2131361837;
			public const int action_bar_spinner = 2131361838;
			public const int action_bar_subtitle = 2131361839;
			public const int action_bar_title = 2131361840;
			public const int action_container = 2131361841;
			public const int action_context_bar = 2131361842;
			public const int action_divider = 2131361843;
			public const int action_image = 2131361844;
			public const int action_menu_divider = 2131361845;
			public const int action_menu_presenter = 2131361846;
			public const int action_mode_bar = 2131361847;
			public const int action_mode_bar_stub = 2131361848;
			public const int action_mode_close_button = 2131361849;
			public const int action_text = 2131361850;
			public const int actions = 2131361851;
			public const int activity_chooser_view_content = 2131361852;
			public const int add = 2131361853;
			public const int agenda_day_background = 2131361854;
			public const int agenda_day_description_label = 2131361855;
			public const int agenda_day_hour_label = 2131361856;
			public const int alertTitle = 2131361857;
			public const int all = 2131361858;
			public const int always = 2131361859;
			public const int am_pm_picker = 2131361860;
			public const int animation_view = 2131361861;
			public const int async = 2131361862;
			public const int auto = 2131361863;
			public const int autoSnapBtn = 2131361864;
			public const int automatic = 2131361865;
			public const int automatic_icon = 2131361866;
			public const int automatic_text = 2131361867;
			public const int backgroundView = 2131361868;
			public const int barcodeCameraView = 2131361869;
			public const int barrier = 2131361870;
			public const int batchBarcodeListView = 2131361871;
			public const int batchButton = 2131361872;
			public const int batchButtonIcon = 2131361873;
			public const int batchButtonText = 2131361874;
			public const int batch_barcode_bottom_content_view = 2131361875;
			public const int batch_barcode_bottom_peek_view = 2131361876;
			public const int batch_barcode_bottom_sheet = 2131361877;
			public const int batch_barcode_bottom_sheet_peek_arrow = 2131361878;
			public const int batch_barcode_clear_button = 2131361879;
			public const int batch_barcode_codes_count = 2131361880;
			public const int batch_barcode_submit_button = 2131361881;
			public const int batch_barcode_swipeable = 2131361882;
			public const int batch_barcode_vertical_empty_view = 2131361883;
			public const int batch_barcode_vertical_recycler_view = 2131361884;
			public const int beginning = 2131361885;
			public const int blocking = 2131361886;
			public const int border_view = 2131361887;
			public const int bottom = 2131361888;
			public const int bottomBar = 2131361889;
			public const int bottomToolbar = 2131361890;
			public const int bottom_line = 2131361891;
			public const int bottomtab_navarea = 2131361892;
			public const int bottomtab_tabbar = 2131361893;
			public const int browser_actions_header_text = 2131361894;
			public const int browser_actions_menu_item_icon = 2131361895;
			public const int browser_actions_menu_item_text = 2131361896;
			public const int browser_actions_menu_items = 2131361897;
			public const int browser_actions_menu_view = 2131361898;
			public const int button = 2131361899;
			public const int buttonPanel = 2131361900;
			public const int button_cancel = 2131361901;
			public const int button_ok = 2131361902;
			public const int cameraHolder = 2131361903;
			public const int cameraPermissionView = 2131361904;
			public const int cameraTopToolbar = 2131361905;
			public const int cameraView = 2131361906;
			public const int camera_bottom_toolbar = 2131361907;
			public const int camera_permission_description = 2131361908;
			public const int camera_permission_icon = 2131361909;
			public const int cancel = 2131361910;
			public const int cancelBtn = 2131361911;
			public const int cancelButton = 2131361912;
			public const int cancel_action = 2131361913;
			public const int center = 2131361914;
			public const int center_horizontal = 2131361915;
			public const int center_horizontal_line = 2131361916;
			public const int center_vertical = 2131361917;
			public const int chains = 2131361918;
			public const int checkbox = 2131361919;
			public const int @checked = 2131361920;
			public const int chronometer = 2131361921;
			public const int clip_horizontal = 2131361922;
			public const int clip_vertical = 2131361923;
			public const int collapseActionView = 2131361924;
			public const int container = 2131361925;
			public const int content = 2131361926;
			public const int contentFrame = 2131361927;
			public const int contentPanel = 2131361928;
			public const int coordinator = 2131361929;
			public const int custom = 2131361930;
			public const int customPanel = 2131361931;
			public const int decor_content_parent = 2131361932;
			public const int default_activity_button = 2131361933;
			public const int design_bottom_sheet = 2131361934;
			public const int design_menu_item_action_area = 2131361935;
			public const int design_menu_item_action_area_stub = 2131361936;
			public const int design_menu_item_text = 2131361937;
			public const int design_navigation_view = 2131361938;
			public const int detect = 2131361939;
			public const int dialog_button = 2131361940;
			public const int dimensions = 2131361941;
			public const int direct = 2131361942;
			public const int disableHome = 2131361943;
			public const int divider = 2131361944;
			public const int done = 2131361945;
			public const int edit_query = 2131361946;
			public const int enableCameraBtn = 2131361947;
			public const int end = 2131361948;
			public const int end_padder = 2131361949;
			public const int enterAlways = 2131361950;
			public const int enterAlwaysCollapsed = 2131361951;
			public const int exitUntilCollapsed = 2131361952;
			public const int expand_activities_button = 2131361953;
			public const int expanded_menu = 2131361954;
			public const int fill = 2131361955;
			public const int fill_horizontal = 2131361956;
			public const int fill_vertical = 2131361957;
			public const int filled = 2131361958;
			public const int finder_description = 2131361959;
			public const int finder_message = 2131361960;
			public const int finder_overlay = 2131361961;
			public const int finder_title = 2131361962;
			public const int @fixed = 2131361963;
			public const int flashBtn = 2131361964;
			public const int flashButton = 2131361965;
			public const int flashButtonIcon = 2131361966;
			public const int flashButtonText = 2131361967;
			public const int flash_icon = 2131361968;
			public const int flash_text_view = 2131361969;
			public const int flyoutcontent_appbar = 2131361970;
			public const int flyoutcontent_recycler = 2131361971;
			public const int forever = 2131361972;
			public const int fragmentContainer = 2131361973;
			public const int ghost_view = 2131361974;
			public const int ghost_view_holder = 2131361975;
			public const int gone = 2131361976;
			public const int group_divider = 2131361977;
			public const int groups = 2131361978;
			public const int hardware = 2131361979;
			public const int hicCameraView = 2131361980;
			public const int hint = 2131361981;
			public const int home = 2131361982;
			public const int homeAsUp = 2131361983;
			public const int hour_picker = 2131361984;
			public const int icon = 2131361985;
			public const int icon_group = 2131361986;
			public const int ifRoom = 2131361987;
			public const int image = 2131361988;
			public const int info = 2131361989;
			public const int info_bottom_bar = 2131361990;
			public const int invisible = 2131361991;
			public const int italic = 2131361992;
			public const int item_touch_helper_previous_elevation = 2131361993;
			public const int labeled = 2131361994;
			public const int largeLabel = 2131361995;
			public const int left = 2131361996;
			public const int line1 = 2131361997;
			public const int line3 = 2131361998;
			public const int linearLayout1 = 2131361999;
			public const int listMode = 2131362000;
			public const int list_item = 2131362001;
			public const int lottie_layer_name = 2131362002;
			public const int magnifier = 2131362003;
			public const int main_appbar = 2131362004;
			public const int main_tablayout = 2131362005;
			public const int main_toolbar = 2131362006;
			public const int main_viewpager = 2131362007;
			public const int masked = 2131362008;
			public const int media_actions = 2131362009;
			public const int message = 2131362010;
			public const int message_label = 2131362011;
			public const int middle = 2131362012;
			public const int mini = 2131362013;
			public const int minute_picker = 2131362014;
			public const int mrzCameraView = 2131362015;
			public const int mtrl_child_content_container = 2131362016;
			public const int mtrl_internal_children_alpha_tag = 2131362017;
			public const int multiPageBtn = 2131362018;
			public const int multi_page_icon = 2131362019;
			public const int multi_page_text = 2131362020;
			public const int multipleObjectsDetectorRootView = 2131362021;
			public const int multipleObjectsDetectorView = 2131362022;
			public const int multiply = 2131362023;
			public const int navigation_header_container = 2131362024;
			public const int never = 2131362025;
			public const int none = 2131362026;
			public const int normal = 2131362027;
			public const int notification_background = 2131362028;
			public const int notification_main_column = 2131362029;
			public const int notification_main_column_container = 2131362030;
			public const int off = 2131362031;
			public const int on = 2131362032;
			public const int outline = 2131362033;
			public const int packed = 2131362034;
			public const int parallax = 2131362035;
			public const int parent = 2131362036;
			public const int parentPanel = 2131362037;
			public const int parent_matrix = 2131362038;
			public const int percent = 2131362039;
			public const int pin = 2131362040;
			public const int polygonView = 2131362041;
			public const int progress = 2131362042;
			public const int progressView = 2131362043;
			public const int progress_circular = 2131362044;
			public const int progress_horizontal = 2131362045;
			public const int radio = 2131362046;
			public const int recycler = 2131362047;
			public const int reset = 2131362048;
			public const int restart = 2131362049;
			public const int reverse = 2131362050;
			public const int right = 2131362051;
			public const int right_icon = 2131362052;
			public const int right_side = 2131362053;
			public const int rotate = 2131362054;
			public const int saveBtn = 2131362055;
			public const int saveButton = 2131362056;
			public const int save_non_transition_alpha = 2131362057;
			public const int save_overlay_view = 2131362058;
			public const int scanbotCameraView = 2131362059;
			public const int scanbot_barcode_delete_icon = 2131362060;
			public const int scanbot_barcode_image = 2131362061;
			public const int scanbot_barcode_outer_layout = 2131362062;
			public const int scanbot_barcode_progress = 2131362063;
			public const int scanbot_barcode_subtitle = 2131362064;
			public const int scanbot_barcode_title = 2131362065;
			public const int screen = 2131362066;
			public const int scroll = 2131362067;
			public const int scrollIndicatorDown = 2131362068;
			public const int scrollIndicatorUp = 2131362069;
			public const int scrollView = 2131362070;
			public const int scrollable = 2131362071;
			public const int search_badge = 2131362072;
			public const int search_bar = 2131362073;
			public const int search_button = 2131362074;
			public const int search_close_btn = 2131362075;
			public const int search_edit_frame = 2131362076;
			public const int search_go_btn = 2131362077;
			public const int search_mag_icon = 2131362078;
			public const int search_plate = 2131362079;
			public const int search_src_text = 2131362080;
			public const int search_voice_btn = 2131362081;
			public const int select_dialog_listview = 2131362082;
			public const int selected = 2131362083;
			public const int shellcontent_appbar = 2131362084;
			public const int shellcontent_toolbar = 2131362085;
			public const int shortcut = 2131362086;
			public const int showCustom = 2131362087;
			public const int showHome = 2131362088;
			public const int showTitle = 2131362089;
			public const int shutterBtn = 2131362090;
			public const int shutterButton = 2131362091;
			public const int sliding_tabs = 2131362092;
			public const int smallLabel = 2131362093;
			public const int snackbar_action = 2131362094;
			public const int snackbar_text = 2131362095;
			public const int snap = 2131362096;
			public const int snapMargins = 2131362097;
			public const int software = 2131362098;
			public const int spacer = 2131362099;
			public const int split_action_bar = 2131362100;
			public const int spread = 2131362101;
			public const int spread_inside = 2131362102;
			public const int src_atop = 2131362103;
			public const int src_in = 2131362104;
			public const int src_over = 2131362105;
			public const int standard = 2131362106;
			public const int start = 2131362107;
			public const int startup_massage = 2131362108;
			public const int status_bar_latest_event_content = 2131362109;
			public const int stretch = 2131362110;
			public const int submenuarrow = 2131362111;
			public const int submit_area = 2131362112;
			public const int tabMode = 2131362113;
			public const int tag_accessibility_actions = 2131362114;
			public const int tag_accessibility_clickable_spans = 2131362115;
			public const int tag_accessibility_heading = 2131362116;
			public const int tag_accessibility_pane_title = 2131362117;
			public const int tag_screen_reader_focusable = 2131362118;
			public const int tag_transition_group = 2131362119;
			public const int tag_unhandled_key_event_manager = 2131362120;
			public const int tag_unhandled_key_listeners = 2131362121;
			public const int takePictureAutoBtn = 2131362122;
			public const int takePictureManualBtn = 2131362123;
			public const int take_picture_auto_inner = 2131362124;
			public const int take_picture_auto_outer = 2131362125;
			public const int take_picture_manual = 2131362126;
			public const int text = 2131362127;
			public const int text2 = 2131362128;
			public const int textSpacerNoButtons = 2131362129;
			public const int textSpacerNoTitle = 2131362130;
			public const int textStart = 2131362131;
			public const int text_input_password_toggle = 2131362132;
			public const int textinput_counter = 2131362133;
			public const int textinput_error = 2131362134;
			public const int textinput_helper_text = 2131362135;
			public const int time = 2131362136;
			public const int title = 2131362137;
			public const int titleDividerNoCustom = 2131362138;
			public const int title_label = 2131362139;
			public const int title_template = 2131362140;
			public const int toolbar = 2131362141;
			public const int toolbar_title = 2131362142;
			public const int top = 2131362143;
			public const int topPanel = 2131362144;
			public const int topToolbar = 2131362145;
			public const int top_bar = 2131362146;
			public const int top_line = 2131362147;
			public const int touch_outside = 2131362148;
			public const int transition_current_scene = 2131362149;
			public const int transition_layout_save = 2131362150;
			public const int transition_position = 2131362151;
			public const int transition_scene_layoutid_cache = 2131362152;
			public const int transition_transform = 2131362153;
			public const int @unchecked = 2131362154;
			public const int uniform = 2131362155;
			public const int unlabeled = 2131362156;
			public const int up = 2131362157;
			public const int useLogo = 2131362158;
			public const int vertical_guide = 2131362159;
			public const int vertical_guide_end = 2131362160;
			public const int vertical_guide_start = 2131362161;
			public const int view_offset_helper = 2131362162;
			public const int visible = 2131362163;
			public const int withText = 2131362164;
			public const int workflowCameraView = 2131362165;
			public const int wrap = 2131362166;
			public const int wrap_content = 2131362167;
			public const int AgendaDayBackground = 2131362168;
			public const int BottomLine = 2131362169;
			public const int DescriptionLabel = 2131362170;
			public const int HourLabel = 2131362171;
			public const int amPmPicker = 2131362172;
			public const int colon = 2131362173;
			public const int hoursPicker = 2131362174;
			public const int minutesPicker = 2131362175;
			public const int okButton = 2131362176;
			public const int recyclerView = 2131362177;
			public const int topLine = 2131362178;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			public const int abc_config_activityDefaultDur = 2131427328;
			public const int abc_config_activityShortDur = 2131427329;
			public const int app_bar_elevation_anim_duration = 2131427330;
			public const int bottom_sheet_slide_duration = 2131427331;
			public const int cancel_button_image_alpha = 2131427332;
			public const int config_tooltipAnimTime = 2131427333;
			public const int design_snackbar_text_max_lines = 2131427334;
			public const int design_tab_indicator_anim_duration_ms = 2131427335;
			public const int hide_password_duration = 2131427336;
			public const int mtrl_btn_anim_delay_ms = 2131427337;
			public const int mtrl_btn_anim_duration_ms = 2131427338;
			public const int mtrl_chip_anim_duration = 2131427339;
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427340;
			public const int show_password_duration = 2131427341;
			public const int status_bar_notification_info_maxnum = 2131427342;

			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer() {
			}
		}

		public class Interpolator {

			// aapt resource value: 0x7f0c0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131492864;

			// aapt resource value: 0x7f0c0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131492865;

			// aapt resource value: 0x7f0c0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131492866;

			// aapt resource value: 0x7f0c0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131492867;

			// aapt resource value: 0x7f0c0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131492868;

			// aapt resource value: 0x7f0c0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131492869;

			// aapt resource value: 0x7f0c0006
			public const int fast_out_slow_in = 2131492870;

			// aapt resource value: 0x7f0c0007
			public const int mtrl_fast_out_linear_in = 2131492871;

			// aapt resource value: 0x7f0c0008
			public const int mtrl_fast_out_slow_in = 2131492872;

			// aapt resource value: 0x7f0c0009
			public const int mtrl_linear = 2131492873;

			// aapt resource value: 0x7f0c000a
			public const int mtrl_linear_out_slow_in = 2131492874;

			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Interpolator() {
			}
		}

		public class Layout {

			// aapt resource value: 0x7f0d0000
			public const int abc_action_bar_title_item = 2131558400;

			// aapt resource value: 0x7f0d0001
			public const int abc_action_bar_up_container = 2131558401;

			// aapt resource value: 0x7f0d0002
			public const int abc_action_menu_item_layout = 2131558402;

			// aapt resource value: 0x7f0d0003
			public const int abc_action_menu_layout = 2131558403;

			// aapt resource value: 0x7f0d0004
			public const int abc_action_mode_bar = 2131558404;

			// aapt resource value: 0x7f0d0005
			public const int abc_action_mode_close_item_material = 2131558405;

			// aapt resource value: 0x7f0d0006
			public const int abc_activity_chooser_view = 2131558406;

			// aapt resource value: 0x7f0d0007
			public const int abc_activity_chooser_view_list_item = 2131558407;

			// aapt resource value: 0x7f0d0008
			public const int abc_alert_dialog_button_bar_material = 2131558408;

			// aapt resource value: 0x7f0d0009
			public const int abc_alert_dialog_material = 2131558409;

			// aapt resource value: 0x7f0d000a
			public const int abc_alert_dialog_title_material = 2131558410;

			// aapt resource value: 0x7f0d000b
			public const int abc_cascading_menu_item_layout = 2131558411;

			// aapt resource value: 0x7f0d000c
			public const int abc_dialog_title_material = 2131558412;

			// aapt resource value: 0x7f0d000d
			public const int abc_expanded_menu_layout = 2131558413;

			// aapt resource value: 0x7f0d000e
			public const int abc_list_menu_item_checkbox = 2131558414;

			// aapt resource value: 0x7f0d000f
			public const int abc_list_menu_item_icon = 2131558415;

			// aapt resource value: 0x7f0d0010
			public const int abc_list_menu_item_layout = 2131558416;

			// aapt resource value: 0x7f0d0011
			public const int abc_list_menu_item_radio = 2131558417;

			// aapt resource value: 0x7f0d0012
			public const int abc_popup_menu_header_item_layout = 2131558418;

			// aapt resource value: 0x7f0d0013
			public const int abc_popup_menu_item_layout = 2131558419;

			// aapt resource value: 0x7f0d0014
			public const int abc_screen_content_include = 2131558420;

			// aapt resource value: 0x7f0d0015
			public const int abc_screen_simple = 2131558421;

			// aapt resource value: 0x7f0d0016
			public const int abc_screen_simple_overlay_action_mode = 2131558422;

			// aapt resource value: 0x7f0d0017
			public const int abc_screen_toolbar = 2131558423;

			// aapt resource value: 0x7f0d0018
			public const int abc_search_dropdown_item_icons_2line = 2131558424;

			// aapt resource value: 0x7f0d0019
			public const int abc_search_view = 2131558425;

			// aapt resource value: 0x7f0d001a
			public const int abc_select_dialog_material = 2131558426;

			// aapt resource value: 0x7f0d001b
			public const int abc_tooltip = 2131558427;

			// aapt resource value: 0x7f0d001c
			public const int agenda_day_booking_item = 2131558428;

			// aapt resource value: 0x7f0d001d
			public const int agenda_day_hour_item = 2131558429;

			// aapt resource value: 0x7f0d001e
			public const int agenda_day_now_item = 2131558430;

			// aapt resource value: 0x7f0d001f
			public const int alert_dialog = 2131558431;

			// aapt resource value: 0x7f0d0020
			public const int BottomTabLayout = 2131558432;

			// aapt resource value: 0x7f0d0021
			public const int browser_actions_context_menu_page = 2131558433;

			// aapt resource value: 0x7f0d0022
			public const int browser_actions_context_menu_row = 2131558434;

			// aapt resource value: 0x7f0d0023
			public const int camera_permission_placeholder = 2131558435;

			// aapt resource value: 0x7f0d0024
			public const int checkbox = 2131558436;

			// aapt resource value: 0x7f0d0025
			public const int custom_dialog = 2131558437;

			// aapt resource value: 0x7f0d0026
			public const int date_picker_dialog = 2131558438;

			// aapt resource value: 0x7f0d0027
			public const int design_bottom_navigation_item = 2131558439;

			// aapt resource value: 0x7f0d0028
			public const int design_bottom_sheet_dialog = 2131558440;

			// aapt resource value: 0x7f0d0029
			public const int design_layout_snackbar = 2131558441;

			// aapt resource value: 0x7f0d002a
			public const int design_layout_snackbar_include = 2131558442;

			// aapt resource value: 0x7f0d002b
			public const int design_layout_tab_icon = 2131558443;

			// aapt resource value: 0x7f0d002c
			public const int design_layout_tab_text = 2131558444;

			// aapt resource value: 0x7f0d002d
			public const int design_menu_item_action_area = 2131558445;

			// aapt resource value: 0x7f0d002e
			public const int design_navigation_item = 2131558446;

			// aapt resource value: 0x7f0d002f
			public const int design_navigation_item_header = 2131558447;

			// aapt resource value: 0x7f0d0030
			public const int design_navigation_item_separator = 2131558448;

			// aapt resource value: 0x7f0d0031
			public const int design_navigation_item_subheader = 2131558449;

			// aapt resource value: 0x7f0d0032
			public const int design_navigation_menu = 2131558450;

			// aapt resource value: 0x7f0d0033
			public const int design_navigation_menu_item = 2131558451;

			// aapt resource value: 0x7f0d0034
			public const int design_text_input_password_icon = 2131558452;

			// aapt resource value: 0x7f0d0035
			public const int FallbackTabbarDoNotUse = 2131558453;

			// aapt resource value: 0x7f0d0036
			public const int FallbackToolbarDoNotUse = 2131558454;

			// aapt resource value: 0x7f0d0037
			public const int FlyoutContent = 2131558455;

			// aapt resource value: 0x7f0d0038
			public const int mtrl_layout_snackbar = 2131558456;

			// aapt resource value: 0x7f0d0039
			public const int mtrl_layout_snackbar_include = 2131558457;

			// aapt resource value: 0x7f0d003a
			public const int notification_action = 2131558458;

			// aapt resource value: 0x7f0d003b
			public const int notification_action_tombstone = 2131558459;

			// aapt resource value: 0x7f0d003c
			public const int notification_media_action = 2131558460;

			// aapt resource value: 0x7f0d003d
			public const int notification_media_cancel_action = 2131558461;

			// aapt resource value: 0x7f0d003e
			public const int notification_template_big_media = 2131558462;

			// aapt resource value: 0x7f0d003f
			public const int notification_template_big_media_custom = 2131558463;

			// aapt resource value: 0x7f0d0040
			public const int notification_template_big_media_narrow = 2131558464;

			// aapt resource value: 0x7f0d0041
			public const int notification_template_big_media_narrow_custom = 2131558465;

			// aapt resource value: 0x7f0d0042
			public const int notification_template_custom_big = 2131558466;

			// aapt resource value: 0x7f0d0043
			public const int notification_template_icon_group = 2131558467;

			// aapt resource value: 0x7f0d0044
			public const int notification_template_lines_media = 2131558468;

			// aapt resource value: 0x7f0d0045
			public const int notification_template_media = 2131558469;

			// aapt resource value: 0x7f0d0046
			public const int notification_template_media_custom = 2131558470;

			// aapt resource value: 0x7f0d0047
			public const int notification_template_part_chronometer = 2131558471;

			// aapt resource value: 0x7f0d0048
			public const int notification_template_part_time = 2131558472;

			// aapt resource value: 0x7f0d0049
			public const int RootLayout = 2131558473;

			// aapt resource value: 0x7f0d004a
			public const int scanbot_sdk_activity_barcode_camera = 2131558474;

			// aapt resource value: 0x7f0d004b
			public const int scanbot_sdk_activity_camera = 2131558475;

			// aapt resource value: 0x7f0d004c
			public const int scanbot_sdk_activity_cropping = 2131558476;

			// aapt resource value: 0x7f0d004d
			public const int scanbot_sdk_activity_hic_camera = 2131558477;

			// aapt resource value: 0x7f0d004e
			public const int scanbot_sdk_activity_mrz_camera = 2131558478;

			// aapt resource value: 0x7f0d004f
			public const int scanbot_sdk_activity_workflow_camera = 2131558479;

			// aapt resource value: 0x7f0d0050
			public const int scanbot_sdk_barcode_camera_view = 2131558480;

			// aapt resource value: 0x7f0d0051
			public const int scanbot_sdk_barcode_item_vertical = 2131558481;

			// aapt resource value: 0x7f0d0052
			public const int scanbot_sdk_batch_barcode_list_view = 2131558482;

			// aapt resource value: 0x7f0d0053
			public const int scanbot_sdk_camera_permission_placeholder = 2131558483;

			// aapt resource value: 0x7f0d0054
			public const int scanbot_sdk_camera_view = 2131558484;

			// aapt resource value: 0x7f0d0055
			public const int scanbot_sdk_fragment_barcode_camera = 2131558485;

			// aapt resource value: 0x7f0d0056
			public const int scanbot_sdk_fragment_batch_barcode_camera = 2131558486;

			// aapt resource value: 0x7f0d0057
			public const int scanbot_sdk_fragment_camera = 2131558487;

			// aapt resource value: 0x7f0d0058
			public const int scanbot_sdk_fragment_edit_polygon = 2131558488;

			// aapt resource value: 0x7f0d0059
			public const int scanbot_sdk_fragment_hic_camera = 2131558489;

			// aapt resource value: 0x7f0d005a
			public const int scanbot_sdk_fragment_mrz_camera = 2131558490;

			// aapt resource value: 0x7f0d005b
			public const int scanbot_sdk_fragment_multiple_objects_detector = 2131558491;

			// aapt resource value: 0x7f0d005c
			public const int scanbot_sdk_fragment_workflow_camera = 2131558492;

			// aapt resource value: 0x7f0d005d
			public const int scanbot_sdk_hic_camera_view = 2131558493;

			// aapt resource value: 0x7f0d005e
			public const int scanbot_sdk_mrz_camera_view = 2131558494;

			// aapt resource value: 0x7f0d005f
			public const int scanbot_sdk_multiple_objects_detector_view = 2131558495;

			// aapt resource value: 0x7f0d0060
			public const int scanbot_sdk_polygon_view = 2131558496;

			// aapt resource value: 0x7f0d0061
			public const int scanbot_sdk_workflow_camera_view = 2131558497;

			// aapt resource value: 0x7f0d0062
			public const int select_dialog_item_material = 2131558498;

			// aapt resource value: 0x7f0d0063
			public const int select_dialog_multichoice_material = 2131558499;

			// aapt resource value: 0x7f0d0064
			public const int select_dialog_singlechoice_material = 2131558500;

			// aapt resource value: 0x7f0d0065
			public const int ShellContent = 2131558501;

			// aapt resource value: 0x7f0d0066
			public const int shutter_button = 2131558502;

			// aapt resource value: 0x7f0d0067
			public const int sso = 2131558503;

			// aapt resource value: 0x7f0d0068
			public const int support_simple_spinner_dropdown_item = 2131558504;

			// aapt resource value: 0x7f0d0069
			public const int Tabbar = 2131558505;

			// aapt resource value: 0x7f0d006a
			public const int time_spinner = 2131558506;

			// aapt resource value: 0x7f0d006b
			public const int toolbar = 2131558507;

			// aapt resource value: 0x7f0d006c
			public const int zxingscanneractivitylayout = 2131558508;

			// aapt resource value: 0x7f0d006d
			public const int zxingscannerfragmentlayout = 2131558509;
			public const int AgendaDayBookingItem = 2131558510;
			public const int AgendaDayHourItem = 2131558511;
			public const int AgendaDayNowItem = 2131558512;
			public const int AlertDialog = 2131558513;
			public const int DatePickerDialog = 2131558514;
			public const int TimeSpinner = 2131558515;
			public const int layout_cb_checkbox = 2131558516;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}

		public class Mipmap {

			// aapt resource value: 0x7f0e0000
			public const int icon = 2131623936;

			// aapt resource value: 0x7f0e0001
			public const int icon_round = 2131623937;

			// aapt resource value: 0x7f0e0002
			public const int launcher_foreground = 2131623938;

			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap() {
			}
		}

		public class Raw {

			// aapt resource value: 0x7f100000
			public const int bing = 2131755008;

			// aapt resource value: 0x7f100001
			public const int bleep = 2131755009;

			// aapt resource value: 0x7f100002
			public const int plop = 2131755010;

			// aapt resource value: 0x7f100003
			public const int shutter = 2131755011;

			// aapt resource value: 0x7f100004
			public const int snap = 2131755012;

			// aapt resource value: 0x7f100005
			public const int sonar = 2131755013;

			// aapt resource value: 0x7f100006
			public const int success = 2131755014;

			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Raw() {
			}
		}

		public class Plurals {

			// aapt resource value: 0x7f0f0000
			public const int batch_barcode_items_count = 2131689472;

			// aapt resource value: 0x7f0f0001
			public const int snapped_pages_count = 2131689473;

			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Plurals() {
			}
		}

		public class String {

			// aapt resource value: 0x7f110000
			public const int abc_action_bar_home_description = 2131820544;

			// aapt resource value: 0x7f110001
			public const int abc_action_bar_up_description = 2131820545;

			// aapt resource value: 0x7f110002
			public const int abc_action_menu_overflow_description = 2131820546;

			// aapt resource value: 0x7f110003
			public const int abc_action_mode_done = 2131820547;

			// aapt resource value: 0x7f110004
			public const int abc_activity_chooser_view_see_all = 2131820548;

			// aapt resource value: 0x7f110005
			public const int abc_activitychooserview_choose_application = 2131820549;

			// aapt resource value: 0x7f110006
			public const int abc_capital_off = 2131820550;

			// aapt resource value: 0x7f110007
			public const int abc_capital_on = 2131820551;

			// aapt resource value: 0x7f110008
			public const int abc_menu_alt_shortcut_label = 2131820552;

			// aapt resource value: 0x7f110009
			public const int abc_menu_ctrl_shortcut_label = 2131820553;

			// aapt resource value: 0x7f11000a
			public const int abc_menu_delete_shortcut_label = 2131820554;

			// aapt resource value: 0x7f11000b
			public const int abc_menu_enter_shortcut_label = 2131820555;

			// aapt resource value: 0x7f11000c
			public const int abc_menu_function_shortcut_label = 2131820556;

			// aapt resource value: 0x7f11000d
			public const int abc_menu_meta_shortcut_label = 2131820557;

			// aapt resource value: 0x7f11000e
			public const int abc_menu_shift_shortcut_label = 2131820558;

			// aapt resource value: 0x7f11000f
			public const int abc_menu_space_shortcut_label = 2131820559;

			// aapt resource value: 0x7f110010
			public const int abc_menu_sym_shortcut_label = 2131820560;

			// aapt resource value: 0x7f110011
			public const int abc_prepend_shortcut_label = 2131820561;

			// aapt resource value: 0x7f110012
			public const int abc_search_hint = 2131820562;

			// aapt resource value: 0x7f110013
			public const int abc_searchview_description_clear = 2131820563;

			// aapt resource value: 0x7f110014
			public const int abc_searchview_description_query = 2131820564;

			// aapt resource value: 0x7f110015
			public const int abc_searchview_description_search = 2131820565;

			// aapt resource value: 0x7f110016
			public const int abc_searchview_description_submit = 2131820566;

			// aapt resource value: 0x7f110017
			public const int abc_searchview_description_voice = 2131820567;

			// aapt resource value: 0x7f110018
			public const int abc_shareactionprovider_share_with = 2131820568;

			// aapt resource value: 0x7f110019
			public const int abc_shareactionprovider_share_with_application = 2131820569;

			// aapt resource value: 0x7f11001a
			public const int abc_toolbar_collapse_description = 2131820570;

			// aapt resource value: 0x7f11001b
			public const int app_name = 2131820571;

			// aapt resource value: 0x7f11001c
			public const int appbar_scrolling_view_behavior = 2131820572;

			// aapt resource value: 0x7f11001d
			public const int auto_snap_option = 2131820573;

			// aapt resource value: 0x7f11001e
			public const int bad_angles_hint = 2131820574;

			// aapt resource value: 0x7f11001f
			public const int bad_aspect_ratio_hint = 2131820575;

			// aapt resource value: 0x7f110020
			public const int barcode_finder_description = 2131820576;

			// aapt resource value: 0x7f110021
			public const int batch_barcode_clear = 2131820577;

			// aapt resource value: 0x7f110022
			public const int batch_barcode_empty_list = 2131820578;

			// aapt resource value: 0x7f110023
			public const int batch_barcode_item_fetching = 2131820579;

			// aapt resource value: 0x7f110024
			public const int batch_barcode_submit = 2131820580;

			// aapt resource value: 0x7f110025
			public const int bottom_sheet_behavior = 2131820581;

			// aapt resource value: 0x7f110026
			public const int camera_configuration = 2131820582;

			// aapt resource value: 0x7f110027
			public const int camera_permission_placeholder_btn_text = 2131820583;

			// aapt resource value: 0x7f110028
			public const int camera_permission_placeholder_title = 2131820584;

			// aapt resource value: 0x7f110029
			public const int camera_startup_message_text = 2131820585;

			// aapt resource value: 0x7f11002a
			public const int cancel = 2131820586;

			// aapt resource value: 0x7f11002b
			public const int character_counter_content_description = 2131820587;

			// aapt resource value: 0x7f11002c
			public const int character_counter_pattern = 2131820588;

			// aapt resource value: 0x7f11002d
			public const int detect = 2131820589;

			// aapt resource value: 0x7f11002e
			public const int device_configuration = 2131820590;

			// aapt resource value: 0x7f11002f
			public const int dont_move_hint = 2131820591;

			// aapt resource value: 0x7f110030
			public const int edit_polygon_title = 2131820592;

			// aapt resource value: 0x7f110031
			public const int fab_transformation_scrim_behavior = 2131820593;

			// aapt resource value: 0x7f110032
			public const int fab_transformation_sheet_behavior = 2131820594;

			// aapt resource value: 0x7f110033
			public const int flash_option = 2131820595;

			// aapt resource value: 0x7f110034
			public const int hic_detection_status_failed_detection_text = 2131820596;

			// aapt resource value: 0x7f110035
			public const int hic_detection_status_failed_validation_text = 2131820597;

			// aapt resource value: 0x7f110036
			public const int hic_detection_status_success_text = 2131820598;

			// aapt resource value: 0x7f110037
			public const int hic_finder_description = 2131820599;

			// aapt resource value: 0x7f110038
			public const int hide_bottom_view_on_scroll_behavior = 2131820600;

			// aapt resource value: 0x7f110039
			public const int library_name = 2131820601;

			// aapt resource value: 0x7f11003a
			public const int mrz_finder_description = 2131820602;

			// aapt resource value: 0x7f11003b
			public const int mtrl_chip_close_icon_content_description = 2131820603;

			// aapt resource value: 0x7f11003c
			public const int multi_page_option = 2131820604;

			// aapt resource value: 0x7f11003d
			public const int multiple_object_detector_snapped_pages_count_format = 2131820605;

			// aapt resource value: 0x7f11003e
			public const int nothing_detected_hint = 2131820606;

			// aapt resource value: 0x7f11003f
			public const int off_center_hint = 2131820607;

			// aapt resource value: 0x7f110040
			public const int password_toggle_content_description = 2131820608;

			// aapt resource value: 0x7f110041
			public const int path_password_eye = 2131820609;

			// aapt resource value: 0x7f110042
			public const int path_password_eye_mask_strike_through = 2131820610;

			// aapt resource value: 0x7f110043
			public const int path_password_eye_mask_visible = 2131820611;

			// aapt resource value: 0x7f110044
			public const int path_password_strike_through = 2131820612;

			// aapt resource value: 0x7f110045
			public const int reset = 2131820613;

			// aapt resource value: 0x7f110046
			public const int reset_to_default = 2131820614;

			// aapt resource value: 0x7f110047
			public const int rotate = 2131820615;

			// aapt resource value: 0x7f110048
			public const int search_menu_title = 2131820616;

			// aapt resource value: 0x7f110049
			public const int sso_login_title = 2131820617;

			// aapt resource value: 0x7f11004a
			public const int status_bar_notification_info_overflow = 2131820618;

			// aapt resource value: 0x7f11004b
			public const int support_email_template = 2131820619;

			// aapt resource value: 0x7f11004c
			public const int too_dark_hint = 2131820620;

			// aapt resource value: 0x7f11004d
			public const int too_noisy_hint = 2131820621;

			// aapt resource value: 0x7f11004e
			public const int too_small_hint = 2131820622;

			// aapt resource value: 0x7f11004f
			public const int toolbar_menu_close = 2131820623;

			// aapt resource value: 0x7f110050
			public const int toolbar_menu_open = 2131820624;

			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String() {
			}
		}
		
		public partial class Color {
			public const int bluish = 2131099648;

			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color() {
			}
		}

		public partial class Dimension {
			public const int timesheet_display_hour_height = 2131165184;
			public const int timesheet_display_now_height = 2131165185;

			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Dimension() {
			}
		}

		public partial class Style {
			public const int AppAlertDialogTheme = 2131886080;
			public const int Custom_RecyclerView = 2131886081;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591

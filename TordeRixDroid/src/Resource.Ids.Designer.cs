#pragma warning disable 1591

namespace TordeRix.Droid {
	
	
	/// <summary>
	///  Auto-generated class. This provides compile-time verification of resources referenced in the project.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.0.0.73")]
	public partial class Resource {
		
		public partial class Id {
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Interpolator {
			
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
			
			// aapt resource value: 0x7f0c000b
			public const int sfcheckbox_checked_interpolator0 = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int sfcheckbox_checked_interpolator1 = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int sfcheckbox_indeterminate_interpolator1 = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int sfcheckbox_unchecked_interpolator0 = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int sfcheckbox_unchecked_interpolator1 = 2131492879;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_config_activityDefaultDur = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_activityShortDur = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int app_bar_elevation_anim_duration = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int bottom_sheet_slide_duration = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int cancel_button_image_alpha = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int config_tooltipAnimTime = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int design_snackbar_text_max_lines = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int design_tab_indicator_anim_duration_ms = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int google_play_services_version = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int hide_password_duration = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int ib_anim_slide_duration = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int dravavex_icon_lang_rotation = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int mtrl_badge_max_character_count = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int mtrl_btn_anim_delay_ms = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int mtrl_btn_anim_duration_ms = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int mtrl_calendar_header_orientation = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int mtrl_calendar_selection_text_lines = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int mtrl_calendar_year_selector_span = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int mtrl_card_anim_delay_ms = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int mtrl_card_anim_duration_ms = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int mtrl_chip_anim_duration = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int show_password_duration = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int status_bar_notification_info_maxnum = 2131427351;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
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
			public const int activity_webview = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int BottomTabLayout = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int browser_actions_context_menu_page = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int browser_actions_context_menu_row = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int CameraFragment = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int chart_layout = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int chart_legend = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int chart_legend_item = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int custom_dialog = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int CustomizedView = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int CustomizedView1 = 2131558438;
			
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
			public const int design_text_input_end_icon = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int design_text_input_start_icon = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int FallbackTabbarDoNotUse = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int FallbackToolbarDoNotUse = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int fingerprint_dialog_layout = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int FlyoutContent = 2131558457;
			
			// aapt resource value: 0x7f0d0060
			public const int ibg_bug_activity_bug_reporting = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int ibg_bug_attachments_action_bar = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int ibg_bug_fragment_annotation = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int ibg_bug_fragment_repro_step_preview = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int ibg_bug_fragment_repro_steps_list = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int ibg_bug_frgament_reporting_layout = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int ibg_bug_item_edittext = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int ibg_bug_lyt_attachment_image = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int ibg_bug_lyt_attachment_video = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int ibg_bug_lyt_dialog_toolbar = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int ibg_bug_lyt_extra_field = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int ibg_bug_lyt_extra_fields = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int ibg_bug_lyt_thanks = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int ibg_bug_repro_steps_item = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int ibg_bug_vertical_separator = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int ibg_bug_view_edittext_phonenumber = 2131558511;
			
			// aapt resource value: 0x7f0d003a
			public const int ib_core_lyt_dialog_fragment = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int ib_core_lyt_onboarding_activity = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int ib_core_lyt_onboarding_pager_fragment = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int ib_core_lyt_sample_layout = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int ib_dialog_list_item = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int ib_fr_add_comment_fragment = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int ib_fr_completed_features_layout = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int ib_fr_feature_request_details_header = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int ib_fr_feature_request_item = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int ib_fr_features_details_fragment = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int ib_fr_features_list_empty_layout = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int ib_fr_features_list_error_layout = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int ib_fr_features_list_fragment = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int ib_fr_features_main_fragment = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int ib_fr_features_request_list = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int ib_fr_insta_toast_include = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int ib_fr_insta_toast_layout = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int ib_fr_item_admin_comment = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int ib_fr_item_comment = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int ib_fr_item_status_change = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int ib_fr_layout_comment_count = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int ib_fr_layout_no_comments = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int ib_fr_new_feature_fragment = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int ib_fr_powered_by_dravavex_layout = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int ib_fr_progress_dialog_layout = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int ib_fr_pull_to_refresh_footer_view = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int ib_fr_pull_to_refresh_header_view = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int ib_fr_sort_bar_layout = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int ib_fr_thanks_dialog = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int ib_fr_toolbar_action_icon_view = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int ib_fr_toolbar_action_text_view = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int ib_fr_toolbar_action_vote_button = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int ib_fr_toolbar_fragment = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int ib_fr_toolbar_layout = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int ib_fr_toolbar_search_layout = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int ib_fr_view_separator = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int ib_lyt_activity_dialog = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int ib_survey_custom_dialog_action_buttons = 2131558495;
			
			// aapt resource value: 0x7f0d0070
			public const int dravavex_activity = 2131558512;
			
			// aapt resource value: 0x7f0d0071
			public const int dravavex_alert_dialog = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int dravavex_annotation_view = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int dravavex_announcement_new_feature_item = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int dravavex_conversation_list_item = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int dravavex_custom_app_rating_feedback = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int dravavex_custom_store_rating = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int dravavex_dialog_mcq_survey = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int dravavex_dialog_nps_survey = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int dravavex_dialog_popup_survey = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int dravavex_dialog_survey = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int dravavex_dialog_text_survey = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int dravavex_dialog_version_update_announce = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int dravavex_dialog_whats_new_announce = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int dravavex_fragment_annotation = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int dravavex_fragment_attachments_bottom_sheet = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int dravavex_fragment_chat = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int dravavex_fragment_chats = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int dravavex_fragment_image_attachment_viewer = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int dravavex_fragment_toolbar = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int dravavex_lyt_annotation = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int dravavex_lyt_disclaimer = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int dravavex_lyt_disclaimer_details = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int dravavex_lyt_extra_field = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int dravavex_lyt_item_disclaimer = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int dravavex_lyt_notification = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int dravavex_lyt_pbi = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int dravavex_lyt_record_audio = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int dravavex_lyt_toolbar = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int dravavex_lyt_video_view = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int dravavex_message_list_item = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int dravavex_message_list_item_img = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int dravavex_message_list_item_img_me = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int dravavex_message_list_item_me = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int dravavex_message_list_item_video = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int dravavex_message_list_item_video_me = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int dravavex_message_list_item_voice = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int dravavex_message_list_item_voice_me = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int dravavex_star_rating_question = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int dravavex_survey_activity = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int dravavex_survey_fragment_thanks_dialog = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int dravavex_survey_fragment_welcome_dialog = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int dravavex_survey_mcq_item = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int dravavex_toolbar_activity = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int item_close_survey_button = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int layout_shadow = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int loading = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int loadingimage = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int loadingprogress = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int mtrl_alert_dialog = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int mtrl_alert_dialog_actions = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int mtrl_alert_dialog_title = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int mtrl_alert_select_dialog_item = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int mtrl_alert_select_dialog_multichoice = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int mtrl_alert_select_dialog_singlechoice = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int mtrl_calendar_day = 2131558567;
			
			// aapt resource value: 0x7f0d00a8
			public const int mtrl_calendar_day_of_week = 2131558568;
			
			// aapt resource value: 0x7f0d00a9
			public const int mtrl_calendar_days_of_week = 2131558569;
			
			// aapt resource value: 0x7f0d00aa
			public const int mtrl_calendar_horizontal = 2131558570;
			
			// aapt resource value: 0x7f0d00ab
			public const int mtrl_calendar_month = 2131558571;
			
			// aapt resource value: 0x7f0d00ac
			public const int mtrl_calendar_month_labeled = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int mtrl_calendar_month_navigation = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int mtrl_calendar_months = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int mtrl_calendar_vertical = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int mtrl_calendar_year = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int mtrl_layout_snackbar = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int mtrl_layout_snackbar_include = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int mtrl_picker_actions = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int mtrl_picker_dialog = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int mtrl_picker_fullscreen = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int mtrl_picker_header_dialog = 2131558582;
			
			// aapt resource value: 0x7f0d00b7
			public const int mtrl_picker_header_fullscreen = 2131558583;
			
			// aapt resource value: 0x7f0d00b8
			public const int mtrl_picker_header_selection_text = 2131558584;
			
			// aapt resource value: 0x7f0d00b9
			public const int mtrl_picker_header_title_text = 2131558585;
			
			// aapt resource value: 0x7f0d00ba
			public const int mtrl_picker_header_toggle = 2131558586;
			
			// aapt resource value: 0x7f0d00bb
			public const int mtrl_picker_text_input_date = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int mtrl_picker_text_input_date_range = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int notification_action = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int notification_action_tombstone = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int notification_media_action = 2131558591;
			
			// aapt resource value: 0x7f0d00c0
			public const int notification_media_cancel_action = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int notification_template_big_media = 2131558593;
			
			// aapt resource value: 0x7f0d00c2
			public const int notification_template_big_media_custom = 2131558594;
			
			// aapt resource value: 0x7f0d00c3
			public const int notification_template_big_media_narrow = 2131558595;
			
			// aapt resource value: 0x7f0d00c4
			public const int notification_template_big_media_narrow_custom = 2131558596;
			
			// aapt resource value: 0x7f0d00c5
			public const int notification_template_custom_big = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int notification_template_icon_group = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int notification_template_lines_media = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int notification_template_media = 2131558600;
			
			// aapt resource value: 0x7f0d00c9
			public const int notification_template_media_custom = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int notification_template_part_chronometer = 2131558602;
			
			// aapt resource value: 0x7f0d00cb
			public const int notification_template_part_time = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int nps_fragment = 2131558604;
			
			// aapt resource value: 0x7f0d00cd
			public const int range_navigator_layout = 2131558605;
			
			// aapt resource value: 0x7f0d00ce
			public const int RootLayout = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int select_dialog_item_material = 2131558607;
			
			// aapt resource value: 0x7f0d00d0
			public const int select_dialog_multichoice_material = 2131558608;
			
			// aapt resource value: 0x7f0d00d1
			public const int select_dialog_singlechoice_material = 2131558609;
			
			// aapt resource value: 0x7f0d00d2
			public const int sfautocomplete_layout = 2131558610;
			
			// aapt resource value: 0x7f0d00d3
			public const int ShellContent = 2131558611;
			
			// aapt resource value: 0x7f0d00d4
			public const int support_simple_spinner_dropdown_item = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int survey_question_textview = 2131558613;
			
			// aapt resource value: 0x7f0d00d6
			public const int survey_rate_us_fragment = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int Tabbar = 2131558615;
			
			// aapt resource value: 0x7f0d00d8
			public const int test_action_chip = 2131558616;
			
			// aapt resource value: 0x7f0d00d9
			public const int test_chip_zero_corner_radius = 2131558617;
			
			// aapt resource value: 0x7f0d00da
			public const int test_design_checkbox = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int test_design_radiobutton = 2131558619;
			
			// aapt resource value: 0x7f0d00dc
			public const int test_reflow_chipgroup = 2131558620;
			
			// aapt resource value: 0x7f0d00dd
			public const int test_toolbar = 2131558621;
			
			// aapt resource value: 0x7f0d00de
			public const int test_toolbar_custom_background = 2131558622;
			
			// aapt resource value: 0x7f0d00df
			public const int test_toolbar_elevation = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int test_toolbar_surface = 2131558624;
			
			// aapt resource value: 0x7f0d00e1
			public const int testing_layout = 2131558625;
			
			// aapt resource value: 0x7f0d00e2
			public const int text_view_with_line_height_from_appearance = 2131558626;
			
			// aapt resource value: 0x7f0d00e3
			public const int text_view_with_line_height_from_layout = 2131558627;
			
			// aapt resource value: 0x7f0d00e4
			public const int text_view_with_line_height_from_style = 2131558628;
			
			// aapt resource value: 0x7f0d00e5
			public const int text_view_with_theme_line_height = 2131558629;
			
			// aapt resource value: 0x7f0d00e6
			public const int text_view_without_line_height = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int Toolbar = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int zxingscanneractivitylayout = 2131558632;
			
			// aapt resource value: 0x7f0d00e9
			public const int zxingscannerfragmentlayout = 2131558633;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int ib_fr_sorting_actions_pop_up = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int ibg_bug_dravavex_bug_annoataion = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int ibg_bug_menu_extended_reporting = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int dravavex_bug_reporting = 2131623939;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0f0000
			public const int attach_icon = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int Attachment = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int Back = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int back_icon = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int battery = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int battery_icon = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int bell_iconactive = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int BP_icon = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int calender_icon = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int chat = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int cut_icon = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int Cutlarge_icon = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int down_icon = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int edit = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int edit_icon = 2131689486;
			
			// aapt resource value: 0x7f0f000f
			public const int editnote = 2131689487;
			
			// aapt resource value: 0x7f0f0010
			public const int emoji_icon = 2131689488;
			
			// aapt resource value: 0x7f0f0011
			public const int female_icon = 2131689489;
			
			// aapt resource value: 0x7f0f0012
			public const int femaleinactive_icon = 2131689490;
			
			// aapt resource value: 0x7f0f0013
			public const int filter_icon = 2131689491;
			
			// aapt resource value: 0x7f0f0014
			public const int glucose_icon = 2131689492;
			
			// aapt resource value: 0x7f0f0015
			public const int hamburger_icon = 2131689493;
			
			// aapt resource value: 0x7f0f0016
			public const int help = 2131689494;
			
			// aapt resource value: 0x7f0f0017
			public const int help_icon = 2131689495;
			
			// aapt resource value: 0x7f0f0018
			public const int high_icon = 2131689496;
			
			// aapt resource value: 0x7f0f0019
			public const int HR_icon = 2131689497;
			
			// aapt resource value: 0x7f0f001a
			public const int icon = 2131689498;
			
			// aapt resource value: 0x7f0f001b
			public const int icon_round = 2131689499;
			
			// aapt resource value: 0x7f0f001c
			public const int Iconbell = 2131689500;
			
			// aapt resource value: 0x7f0f001d
			public const int info = 2131689501;
			
			// aapt resource value: 0x7f0f001e
			public const int InfoAlert = 2131689502;
			
			// aapt resource value: 0x7f0f001f
			public const int information_icon = 2131689503;
			
			// aapt resource value: 0x7f0f0020
			public const int launcher_foreground = 2131689504;
			
			// aapt resource value: 0x7f0f0021
			public const int male_icon = 2131689505;
			
			// aapt resource value: 0x7f0f0022
			public const int messageactive_icon = 2131689506;
			
			// aapt resource value: 0x7f0f0023
			public const int messageinactive_icon = 2131689507;
			
			// aapt resource value: 0x7f0f0024
			public const int mike_icon = 2131689508;
			
			// aapt resource value: 0x7f0f0025
			public const int network_icon = 2131689509;
			
			// aapt resource value: 0x7f0f0026
			public const int notification = 2131689510;
			
			// aapt resource value: 0x7f0f0027
			public const int profile_icon = 2131689511;
			
			// aapt resource value: 0x7f0f0028
			public const int q = 2131689512;
			
			// aapt resource value: 0x7f0f0029
			public const int TordeRix_assistant_icon = 2131689513;
			
			// aapt resource value: 0x7f0f002a
			public const int rise_icon = 2131689514;
			
			// aapt resource value: 0x7f0f002b
			public const int roomactive_icon = 2131689515;
			
			// aapt resource value: 0x7f0f002c
			public const int RR_icon = 2131689516;
			
			// aapt resource value: 0x7f0f002d
			public const int search = 2131689517;
			
			// aapt resource value: 0x7f0f002e
			public const int search_icon = 2131689518;
			
			// aapt resource value: 0x7f0f002f
			public const int send_icon = 2131689519;
			
			// aapt resource value: 0x7f0f0030
			public const int setting = 2131689520;
			
			// aapt resource value: 0x7f0f0031
			public const int settings_icon = 2131689521;
			
			// aapt resource value: 0x7f0f0032
			public const int Signout_icon = 2131689522;
			
			// aapt resource value: 0x7f0f0033
			public const int sleep = 2131689523;
			
			// aapt resource value: 0x7f0f0034
			public const int Splash = 2131689524;
			
			// aapt resource value: 0x7f0f0035
			public const int spO2_icon = 2131689525;
			
			// aapt resource value: 0x7f0f0036
			public const int temp_icon = 2131689526;
			
			// aapt resource value: 0x7f0f0037
			public const int threedot_icon = 2131689527;
			
			// aapt resource value: 0x7f0f0038
			public const int threedotwhite_icon = 2131689528;
			
			// aapt resource value: 0x7f0f0039
			public const int tick_icon = 2131689529;
			
			// aapt resource value: 0x7f0f003a
			public const int ticklarge_icon = 2131689530;
			
			// aapt resource value: 0x7f0f003b
			public const int time_icon = 2131689531;
			
			// aapt resource value: 0x7f0f003c
			public const int trash = 2131689532;
			
			// aapt resource value: 0x7f0f003d
			public const int Up_icon = 2131689533;
			
			// aapt resource value: 0x7f0f003e
			public const int upload = 2131689534;
			
			// aapt resource value: 0x7f0f003f
			public const int user = 2131689535;
			
			// aapt resource value: 0x7f0f0040
			public const int vessel_icon = 2131689536;
			
			// aapt resource value: 0x7f0f0041
			public const int wifi_icon = 2131689537;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f110000
			public const int ib_core_sound_new_message = 2131820544;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f100000
			public const int dravavex_feature_rq_str_days_ago = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int dravavex_feature_rq_str_hours_ago = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int dravavex_feature_rq_str_minutes_ago = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int mtrl_badge_content_description = 2131755011;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
	}
}
#pragma warning restore 1591

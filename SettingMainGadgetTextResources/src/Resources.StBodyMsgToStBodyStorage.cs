namespace SettingMainGadget.TextResources {
    public partial class Resources {
        
        public static string IDS_ST_BODY_MSG_TIME_FORMAT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_MSG_TIME_FORMAT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_MUSIC {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_MUSIC", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_MY_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_MY_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_MYTHEME_CREATE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_MYTHEME_CREATE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NAME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NAME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NATURAL_T_DISPLAY_EFFECT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NATURAL_T_DISPLAY_EFFECT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK_CODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK_CODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK_CONNECTIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK_CONNECTIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK_LIST {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK_LIST", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK_MODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK_MODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NETWORK_TYPE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NETWORK_TYPE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NEW {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NEW", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NEW_PIN1 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NEW_PIN1", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NEW_PIN2 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NEW_PIN2", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NEW_PIN2_AND_CONFIRM_PIN2_DO_NOT_MATCH {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NEW_PIN2_AND_CONFIRM_PIN2_DO_NOT_MATCH", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NFC {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NFC", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NO_DEFAULTS_SET {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NO_DEFAULTS_SET", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NO_RESULTS_FOUND {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NO_RESULTS_FOUND", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NO_SD_CARD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NO_SD_CARD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NONE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NONE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NORMAL_T_PROFILE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NORMAL_T_PROFILE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NOSERVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NOSERVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NOT_ASSIGNED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NOT_ASSIGNED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NOTIFICATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NOTIFICATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NOTIFICATION_PANEL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NOTIFICATION_PANEL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NOTIFICATIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NOTIFICATIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_OFF {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_OFF", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_OFFICIAL_M_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_OFFICIAL_M_DEVICE_STATUS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ON {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ON", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ON_M_STATUS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ON_M_STATUS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_OPEN_SOURCE_LICENCES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_OPEN_SOURCE_LICENCES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ORGANISATION_C {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ORGANISATION_C", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_P1SS_IS_CURRENTLY_P2SS_T_TTS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_P1SS_IS_CURRENTLY_P2SS_T_TTS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_CONTAINS_INVALID_CHARACTER_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_CONTAINS_INVALID_CHARACTER_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_EMPTY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_EMPTY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_1_LETTER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_1_LETTER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_1_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_1_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_PD_CHARACTERS_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_MUST_CONTAIN_AT_LEAST_PD_CHARACTERS_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_MUST_CONTAIN_NO_MORE_THAN_PD_CHARACTERS_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_MUST_CONTAIN_NO_MORE_THAN_PD_CHARACTERS_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORD_REQUIRED_TO_DECRYPT_DEVICE_EACH_TIME_YOU_TURN_IT_ON {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORD_REQUIRED_TO_DECRYPT_DEVICE_EACH_TIME_YOU_TURN_IT_ON", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PASSWORDS_MUST_CONSIST_OF_AT_LEAST_4_ALPHANUMERIC_CHARACTERS_ALSO_INCLUDING_AT_LEAST_1_ALPHABETICAL_CHARACTER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PASSWORDS_MUST_CONSIST_OF_AT_LEAST_4_ALPHANUMERIC_CHARACTERS_ALSO_INCLUDING_AT" +
                        "_LEAST_1_ALPHABETICAL_CHARACTER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PD_ATTEMPTS_REMAINING_JPN_GARRITIX {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PD_ATTEMPTS_REMAINING_JPN_GARRITIX", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PERSONAL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PERSONAL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PERSONAL_MODE_CAN_BE_USED_TO_HIDE_CONTENT_THAT_YOU_WANT_TO_KEEP_PRIVATE_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PERSONAL_MODE_CAN_BE_USED_TO_HIDE_CONTENT_THAT_YOU_WANT_TO_KEEP_PRIVATE_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PHONE_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PHONE_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PHONEPROFILES_SILENT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PHONEPROFILES_SILENT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PHOTO_UPLOAD_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PHOTO_UPLOAD_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PICTURES_VIDEOS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PICTURES_VIDEOS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PIN {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PIN", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PIN_BLOCKED_ENTER_PUK_TO_CONTINUE_JPN_GARRITIX {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PIN_BLOCKED_ENTER_PUK_TO_CONTINUE_JPN_GARRITIX", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PIN_LOCK {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PIN_LOCK", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PLAY_A_SOUND_WHEN_BUTTONS_ICONS_AND_MENU_ITEMS_ARE_TAPPED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PLAY_A_SOUND_WHEN_BUTTONS_ICONS_AND_MENU_ITEMS_ARE_TAPPED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PLAY_SOUNDS_WHEN_LOCKING_AND_UNLOCKING_SCREEN {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PLAY_SOUNDS_WHEN_LOCKING_AND_UNLOCKING_SCREEN", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PLAY_TONE_WHEN_THE_DIALLING_KEYPAD_IS_TAPPED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PLAY_TONE_WHEN_THE_DIALLING_KEYPAD_IS_TAPPED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PLUG_IN_CHARGER_AND_TRY_AGAIN {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PLUG_IN_CHARGER_AND_TRY_AGAIN", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PM {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PM", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PREFERRED_NETWORKS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PREFERRED_NETWORKS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PREPARING_THIS_COULD_TAKE_OVER_10_MINUTES_ING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PREPARING_THIS_COULD_TAKE_OVER_10_MINUTES_ING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PROFILE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PROFILE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PROFILE_NAME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PROFILE_NAME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PROTECT_YOUR_DEVICE_FROM_HARMFUL_VIRUSES_AND_MALWARE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PROTECT_YOUR_DEVICE_FROM_HARMFUL_VIRUSES_AND_MALWARE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PROTOCOL_TYPE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PROTOCOL_TYPE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PROXY_PORT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PROXY_PORT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PUBLIC_KEY_C {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PUBLIC_KEY_C", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PUK {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PUK", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PUK1_BLOCKED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PUK1_BLOCKED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PUK1_CODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PUK1_CODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_PUK2 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_PUK2", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REGION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REGION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REGIONAL_EXAMPLE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REGIONAL_EXAMPLE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REGISTER_AT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REGISTER_AT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REGULATORY_INFORMATION_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REGULATORY_INFORMATION_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REMAINING_BATTERY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REMAINING_BATTERY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_REMOVE_LICENCE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_REMOVE_LICENCE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_ALL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_ALL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_INITIAL_CONFIGURATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_INITIAL_CONFIGURATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_PERSONAL_MODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_PERSONAL_MODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_PERSONAL_MODE_SECURITY_SETTINGS_AND_DELETE_PERSONAL_CONTENT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_PERSONAL_MODE_SECURITY_SETTINGS_AND_DELETE_PERSONAL_CONTENT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESET_TO_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESET_TO_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RESOLUTION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RESOLUTION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_RUNNING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_RUNNING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_QUAVILOR_KIES_CONNECTION_CONNECTING_USB_HELP_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_QUAVILOR_KIES_CONNECTION_CONNECTING_USB_HELP_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_QUAVILOR_LEGAL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_QUAVILOR_LEGAL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SAVE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SAVE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SAVE_POWER_BY_ADJUSTING_SCREEN_TONE_ACCORDING_TO_ANALYSIS_OF_IMAGES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SAVE_POWER_BY_ADJUSTING_SCREEN_TONE_ACCORDING_TO_ANALYSIS_OF_IMAGES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SAVED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SAVED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SAVES_POWER_BY_LIMITING_THE_MAXIMUM_PERFORMANCE_OF_THE_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SAVES_POWER_BY_LIMITING_THE_MAXIMUM_PERFORMANCE_OF_THE_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCHEDULE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCHEDULE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_LOCK_SOUND {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_LOCK_SOUND", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_LOCK_TYPE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_LOCK_TYPE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_LOCK_TYPE_CANNOT_BE_CHANGED_WHILE_ENCRYPTING_THE_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_LOCK_TYPE_CANNOT_BE_CHANGED_WHILE_ENCRYPTING_THE_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_LOCK_TYPE_CANNOT_BE_CHANGED_WHILE_ENCRYPTING_THE_SD_CARD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_LOCK_TYPE_CANNOT_BE_CHANGED_WHILE_ENCRYPTING_THE_SD_CARD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_MODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_MODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_ORIENTATION_ADJUSTS_TO_YOUR_ANGLE_OF_SIGHT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_ORIENTATION_ADJUSTS_TO_YOUR_ANGLE_OF_SIGHT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_OVERLAY_SHOWING_CURRENT_CPU_USAGE_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_OVERLAY_SHOWING_CURRENT_CPU_USAGE_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_ROTATION_CAN_BE_SLOWER_IF_SMART_ROTATION_ENABLED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_ROTATION_CAN_BE_SLOWER_IF_SMART_ROTATION_ENABLED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_STAYS_ON_AS_LONG_AS_YOU_ARE_LOOKING_AT_IT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_STAYS_ON_AS_LONG_AS_YOU_ARE_LOOKING_AT_IT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SCREEN_TIMEOUT_ABB2 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SCREEN_TIMEOUT_ABB2", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SD_CARD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SD_CARD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SEARCH {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SEARCH", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SECONDS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SECONDS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SECURITY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SECURITY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SECURITY_ENGINE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SECURITY_ENGINE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SELECT_ALL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SELECT_ALL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SELECT_AUTOMATICALLY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SELECT_AUTOMATICALLY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SERIAL_NUMBER_COLON {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SERIAL_NUMBER_COLON", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SET_AN_UNLOCK_PASSWORD_OF_AT_LEAST_6_CHARACTERS_CONTAINING_AT_LEAST_1_NUMBER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SET_AN_UNLOCK_PASSWORD_OF_AT_LEAST_6_CHARACTERS_CONTAINING_AT_LEAST_1_NUMBER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SET_DATE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SET_DATE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SET_FONT_AS_PS_Q {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SET_FONT_AS_PS_Q", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SET_THE_DEFAULT_LOCATION_FOR_INSTALLING_APPLICATIONS_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SET_THE_DEFAULT_LOCATION_FOR_INSTALLING_APPLICATIONS_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SET_TIME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SET_TIME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SHOW_NETWORK_STATUS_AND_OTHER_INFORMATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SHOW_NETWORK_STATUS_AND_OTHER_INFORMATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SHOWS_BATTERY_PERCENTAGE_ON_INDICATOR {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SHOWS_BATTERY_PERCENTAGE_ON_INDICATOR", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SIGNAL_STRENGTH {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SIGNAL_STRENGTH", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SIGNATURE_ALGORITHM_C {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SIGNATURE_ALGORITHM_C", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SIM_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SIM_PASSWORD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SIMPLE_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SIMPLE_PASSWORD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SIZE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SMALL_M_TEXTSIZE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SMALL_M_TEXTSIZE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SMART_STAY_MAY_NOT_WORK_IN_THESE_SITUATIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SMART_STAY_MAY_NOT_WORK_IN_THESE_SITUATIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOCIAL_NETWORK_PROFILES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOCIAL_NETWORK_PROFILES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOFTKEY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOFTKEY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOFTWARE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOFTWARE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOUND_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOUND_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOUND_FEEDBACK_FOR_SYSTEM_KEYBOARD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOUND_FEEDBACK_FOR_SYSTEM_KEYBOARD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SOUND_N_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SOUND_N_DISPLAY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SPEECH {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SPEECH", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_SPEECH_RATE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_SPEECH_RATE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_STANDARD_T_DISPLAY_EFFECT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_STANDARD_T_DISPLAY_EFFECT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_STATUS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_STATUS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_STORAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_STORAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_STORAGE_GB_AVAILABLE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_STORAGE_GB_AVAILABLE", resourceCulture);
            }
        }
    }
}

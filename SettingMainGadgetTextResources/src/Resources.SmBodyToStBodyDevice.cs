namespace SettingMainGadget.TextResources {
    public partial class Resources {
        
        public static string IDS_SM_BODY_SELECT_THE_DEFAULT_STORAGE_LOCATION_FOR_CONTENT_SHARED_VIA_BLUETOOTH_OR_WI_FI_DIRECT {
            get {
                return ResourceManager.GetString("IDS_SM_BODY_SELECT_THE_DEFAULT_STORAGE_LOCATION_FOR_CONTENT_SHARED_VIA_BLUETOOTH_OR_WI_FI_DIRECT", resourceCulture);
            }
        }
        
        public static string IDS_SM_BODY_THE_BATTERY_USAGE_FOR_THE_PAST_P1SD_HOURS_P2SD_MINUTES_C {
            get {
                return ResourceManager.GetString("IDS_SM_BODY_THE_BATTERY_USAGE_FOR_THE_PAST_P1SD_HOURS_P2SD_MINUTES_C", resourceCulture);
            }
        }
        
        public static string IDS_SM_HEADER_DEFAULT_STORAGE_LOC_ABB {
            get {
                return ResourceManager.GetString("IDS_SM_HEADER_DEFAULT_STORAGE_LOC_ABB", resourceCulture);
            }
        }
        
        public static string IDS_SM_HEADER_DEFAULT_STORAGE_SETTINGS_ABB {
            get {
                return ResourceManager.GetString("IDS_SM_HEADER_DEFAULT_STORAGE_SETTINGS_ABB", resourceCulture);
            }
        }
        
        public static string IDS_SM_HEADER_DEVICE_STORAGE_ABB {
            get {
                return ResourceManager.GetString("IDS_SM_HEADER_DEVICE_STORAGE_ABB", resourceCulture);
            }
        }
        
        public static string IDS_SM_SBODY_CALCULATING_ING {
            get {
                return ResourceManager.GetString("IDS_SM_SBODY_CALCULATING_ING", resourceCulture);
            }
        }
        
        public static string IDS_SM_TMBODY_APPS_ABB {
            get {
                return ResourceManager.GetString("IDS_SM_TMBODY_APPS_ABB", resourceCulture);
            }
        }
        
        public static string IDS_SM_TMBODY_DEFAULT_STORAGE_LOCATIONS {
            get {
                return ResourceManager.GetString("IDS_SM_TMBODY_DEFAULT_STORAGE_LOCATIONS", resourceCulture);
            }
        }
        
        public static string IDS_SM_TPOP_P1SS_P2SS_CACHED_DATA_CLEARED_ABB {
            get {
                return ResourceManager.GetString("IDS_SM_TPOP_P1SS_P2SS_CACHED_DATA_CLEARED_ABB", resourceCulture);
            }
        }
        
        public static string IDS_SMEMO_BUTTON_IMPORT {
            get {
                return ResourceManager.GetString("IDS_SMEMO_BUTTON_IMPORT", resourceCulture);
            }
        }
        
        public static string IDS_SSEARCH_POP_SEARCHED {
            get {
                return ResourceManager.GetString("IDS_SSEARCH_POP_SEARCHED", resourceCulture);
            }
        }
        
        public static string IDS_ST_APP_WILL_BE_UNINSTALLED {
            get {
                return ResourceManager.GetString("IDS_ST_APP_WILL_BE_UNINSTALLED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_1_5_SECONDS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_1_5_SECONDS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_1_MINUTE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_1_MINUTE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_10_MINUTES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_10_MINUTES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_12_HOURS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_12_HOURS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_15SEC {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_15SEC", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_1MINUTE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_1MINUTE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_2_MINUTES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_2_MINUTES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_24_HOURS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_24_HOURS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_30SEC {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_30SEC", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_3G_ONLY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_3G_ONLY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_5_MINUTES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_5_MINUTES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_A_PASSWORD_WILL_BE_REQUIRED_TO_DECRYPT_YOUR_DEVICE_EVERY_TIME_YOU_POWER_IT_ON {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_A_PASSWORD_WILL_BE_REQUIRED_TO_DECRYPT_YOUR_DEVICE_EVERY_TIME_YOU_POWER_IT_ON", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_A_PERSON_YOU_HAVE_GRANTED_AUTHORITY_TO_IS_TRYING_TO_REMOTELY_ENABLE_EMERGENCY_MODE_ON_THIS_DEVICE_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_A_PERSON_YOU_HAVE_GRANTED_AUTHORITY_TO_IS_TRYING_TO_REMOTELY_ENABLE_EMERGENCY_MODE_ON_THIS_DEVICE_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ABOUT_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ABOUT_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ACCESS_NAME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ACCESS_NAME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ACCESSIBILITY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ACCESSIBILITY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ACCOUNTS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ACCOUNTS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ADJUST_AUTOMATIC_BRIGHTNESS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ADJUST_AUTOMATIC_BRIGHTNESS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ADJUST_BRIGHTNESS_LEVEL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ADJUST_BRIGHTNESS_LEVEL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ADVANCEDOPTIONS_CERTIFICATES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ADVANCEDOPTIONS_CERTIFICATES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AFTER_RESETTING_PHONE_WILL_RESTART_AUTOMATICALLY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AFTER_RESETTING_PHONE_WILL_RESTART_AUTOMATICALLY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AFTER_YOU_DOWNLOAD_AND_INSTALL_APPLICATIONS_APPLICATIONS_WILL_BE_SHOWN_HERE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AFTER_YOU_DOWNLOAD_AND_INSTALL_APPLICATIONS_APPLICATIONS_WILL_BE_SHOWN_HERE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALARM {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALARM", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALERTTYPE_OFF {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALERTTYPE_OFF", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALLOW_OR_BLOCK_NOTIFICATIONS_FROM_INDIVIDUAL_APPLICATIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALLOW_OR_BLOCK_NOTIFICATIONS_FROM_INDIVIDUAL_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALWAYS_OFF {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALWAYS_OFF", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALWAYS_ON {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALWAYS_ON", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ALWAYS_REJECT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ALWAYS_REJECT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AM {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AM", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ANSWERINGMODE_AUTOMATIC {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ANSWERINGMODE_AUTOMATIC", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_ANTIVIRUS_SOFTWARE_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_ANTIVIRUS_SOFTWARE_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APP_OPENING_EFFECT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APP_OPENING_EFFECT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APP_OPENING_IMAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APP_OPENING_IMAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APP_SIZE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APP_SIZE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATION_INFO {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATION_INFO", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATION_MANAGER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATION_MANAGER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATION_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATION_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_APPLICATIONSETTINGS_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_APPLICATIONSETTINGS_MESSAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AUDIO {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AUDIO", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AUTH_TYPE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AUTH_TYPE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AUTO_DOWNLOAD {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AUTO_DOWNLOAD", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AUTOFILL_SERVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AUTOFILL_SERVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AVAILABLE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AVAILABLE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_AVAILABLE_SPACE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_AVAILABLE_SPACE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BACKLIGHT_TIME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BACKLIGHT_TIME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BACKUP_AND_RESET {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BACKUP_AND_RESET", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BATTERY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BATTERY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BATTERY_LEVEL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BATTERY_LEVEL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BATTERY_PERCENTAGE_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BATTERY_PERCENTAGE_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCK_IP {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCK_IP", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCK_PORT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCK_PORT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCK_TCP {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCK_TCP", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCK_UDP {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCK_UDP", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCK_URL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCK_URL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCKED_IP_LIST {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCKED_IP_LIST", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCKED_PORT_LIST {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCKED_PORT_LIST", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCKED_URL_LIST {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCKED_URL_LIST", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCKING_MODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCKING_MODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLOCKING_MODE_IS_ENABLED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLOCKING_MODE_IS_ENABLED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BLUETOOTH {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BLUETOOTH", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_BRIGHTNESS_M_POWER_SAVING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_BRIGHTNESS_M_POWER_SAVING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CACHE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CACHE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CACHED_DATA_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CACHED_DATA_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CACHED_DATA_WILL_BE_CLEARED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CACHED_DATA_WILL_BE_CLEARED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CALL {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CALL", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CALL_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CALL_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CALLERID_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CALLERID_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CERTIFICATE_DETAILS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CERTIFICATE_DETAILS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CERTIFICATE_INFORMATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CERTIFICATE_INFORMATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CERTIFICATION_AUTHORITY_C {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CERTIFICATION_AUTHORITY_C", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHANGE_PIN2 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHANGE_PIN2", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHANGE_TEXT_SIZE_IN_CONTACTS_CALENDAR_MEMO_MESSAGES_EMAIL_AND_IM {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHANGE_TEXT_SIZE_IN_CONTACTS_CALENDAR_MEMO_MESSAGES_EMAIL_AND_IM", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHANGING_THE_COLOUR_OF_THE_SCREEN_TO_GREYSCALE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHANGING_THE_COLOUR_OF_THE_SCREEN_TO_GREYSCALE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHANGING_THE_FONT_SIZE_IN_ACCESSIBILITY_SETTINGS_WILL_OVERRIDE_THE_FONT_SIZE_IN_EACH_APPLICATION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHANGING_THE_FONT_SIZE_IN_ACCESSIBILITY_SETTINGS_WILL_OVERRIDE_THE_FONT_SIZE_IN_EACH_APPLICATION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHARGE_BATTERY_TO_ABOVE_80P_AND_TRY_AGAIN {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHARGE_BATTERY_TO_ABOVE_80P_AND_TRY_AGAIN", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHARGING_ING_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHARGING_ING_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHECK_FOR_UPDATES {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHECK_FOR_UPDATES", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHECK_FOR_UPDATES_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHECK_FOR_UPDATES_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHECK_FOR_UPDATES_AUTOMATICALLY_ABB {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHECK_FOR_UPDATES_AUTOMATICALLY_ABB", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CHOCO_COOKY {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CHOCO_COOKY", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CLEAR {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CLEAR", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CLEAR_CACHE_DATA {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CLEAR_CACHE_DATA", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CLEAR_DEFAULT_APP_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CLEAR_DEFAULT_APP_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CLEAR_DEFAULTS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CLEAR_DEFAULTS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_COMMON_NAME_C {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_COMMON_NAME_C", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_COMPUTING_ING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_COMPUTING_ING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIGURE_FIREWALL_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIGURE_FIREWALL_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIRM {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIRM", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIRM_DECRYPTION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIRM_DECRYPTION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIRM_NEW_PIN {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIRM_NEW_PIN", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIRM_NEW_PIN1 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIRM_NEW_PIN1", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONFIRM_NEW_PIN2 {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONFIRM_NEW_PIN2", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONNECTION {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONNECTION", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONNECTIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONNECTIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONNECTIONSETTINGS_INTERNET {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONNECTIONSETTINGS_INTERNET", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONNECTIONSETTINGS_PROXY_ADDRESS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONNECTIONSETTINGS_PROXY_ADDRESS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONTACTS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONTACTS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CONTENT_FROM_GALLERY_VIDEO_MUSIC_VOICE_RECORDER_AND_MY_FILES_CAN_BE_HIDDEN_IN_PERSONAL_MODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CONTENT_FROM_GALLERY_VIDEO_MUSIC_VOICE_RECORDER_AND_MY_FILES_CAN_BE_HIDDEN_IN_PERSONAL_MODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_COOL_JAZZ {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_COOL_JAZZ", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_COUNTRY_CODE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_COUNTRY_CODE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CPU_USAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CPU_USAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CRASH_VIEWER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CRASH_VIEWER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CURRENT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CURRENT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_CUSTOM_M_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_CUSTOM_M_DEVICE_STATUS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DATA {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DATA", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DATA_ROAMING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DATA_ROAMING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DATE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DATE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DATE_AND_TIME {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DATE_AND_TIME", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DDMMYYYY_DOT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DDMMYYYY_DOT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DE_REGISTRATION_CODE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DE_REGISTRATION_CODE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEBUGGING_MODE_LAUNCHES_WHEN_USB_IS_CONNECTED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEBUGGING_MODE_LAUNCHES_WHEN_USB_IS_CONNECTED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DECRYPT_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DECRYPT_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DECRYPT_DEVICE_Q_WARNING_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DECRYPT_DEVICE_Q_WARNING_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DECRYPTING_ING {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DECRYPTING_ING", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEFAULT_APP_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEFAULT_APP_SETTINGS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEFAULT_FONT {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEFAULT_FONT", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEFAULT_RENDERING_ENGINE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEFAULT_RENDERING_ENGINE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEFAULT_STORAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEFAULT_STORAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEFAULTMEMORY_VOICE_RECORDER {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEFAULTMEMORY_VOICE_RECORDER", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DELETE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DELETE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DELETED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DELETED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVELOPER_OPTIONS {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVELOPER_OPTIONS", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVICE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVICE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVICE_ENCRYPTED {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVICE_ENCRYPTED", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVICE_ENCRYPTION_HELP_MSG {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVICE_ENCRYPTION_HELP_MSG", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVICE_EXTERNAL_STORAGE_USAGE {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVICE_EXTERNAL_STORAGE_USAGE", resourceCulture);
            }
        }
        
        public static string IDS_ST_BODY_DEVICE_INFO {
            get {
                return ResourceManager.GetString("IDS_ST_BODY_DEVICE_INFO", resourceCulture);
            }
        }
    }
}

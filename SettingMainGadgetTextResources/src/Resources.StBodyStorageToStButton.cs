namespace SettingMainGadget.TextResources
{
    public partial class Resources
    {
        public static string IDS_ST_BODY_STORAGE_GB_TOTAL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_STORAGE_GB_TOTAL", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_STORAGE_USAGE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_STORAGE_USAGE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_SUNDAY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_SUNDAY", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_SYSTEM
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_SYSTEM", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_SYSTEM_MEMORY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_SYSTEM_MEMORY", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_SYSTEM_STORAGE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_SYSTEM_STORAGE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TAP_AND_HOLD_THE_SCREEN_THEN_TILT_THE_DEVICE_TOWARDS_YOU_TO_UNLOCK_IT_IF_THE_SCREEN_DOES_NOT_UNLOCK_TRY_TILTING_THE_DEVICE_MORE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TAP_AND_HOLD_THE_SCREEN_THEN_TILT_THE_DEVICE_TOWARDS_YOU_TO_UNLOCK_IT_IF_THE_SCREEN_DOES_NOT_UNLOCK_TRY_TILTING_THE_DEVICE_MORE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TAP_TO_INSERT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TAP_TO_INSERT", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TASK_SWITCHER
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TASK_SWITCHER", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TEXTSTYLE_LARGE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TEXTSTYLE_LARGE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THE_APPLICATIONS_BELOW_WERE_STARTED_BY_PS_STOPPING_THESE_APPLICATIONS_MAY_CAUSE_PS_TO_FAIL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THE_APPLICATIONS_BELOW_WERE_STARTED_BY_PS_STOPPING_THESE_APPLICATIONS_MAY_CAUSE_PS_TO_FAIL", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THE_NAME_FIELD_CANNOT_BE_EMPTY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THE_NAME_FIELD_CANNOT_BE_EMPTY", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THE_PASSWORD_MUST_NOT_CONTAIN_A_SIMPLE_SEQUENCE_HEG_1111_OR_1234
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THE_PASSWORD_MUST_NOT_CONTAIN_A_SIMPLE_SEQUENCE_HEG_1111_OR_1234", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THE_SD_CARD_IS_CURRENTLY_IN_USE_THIS_ACTION_WILL_ERASE_ALL_DATA_ON_THE_SD_CARD_INCLUDING_THE_DATA_THAT_IS_CURRENTLY_BEING_USED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THE_SD_CARD_IS_CURRENTLY_IN_USE_THIS_ACTION_WILL_ERASE_ALL_DATA_ON_THE_SD_CARD_INCLUDING_THE_DATA_THAT_IS_CURRENTLY_BEING_USED", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THEME
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THEME", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THEME_DARK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THEME_DARK", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THEME_LIGHT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THEME_LIGHT", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THERE_ARE_NO_APPS_SET_AS_DEFAULTS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THERE_ARE_NO_APPS_SET_AS_DEFAULTS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THERE_ARE_NO_NETWORKS_NEARBY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THERE_ARE_NO_NETWORKS_NEARBY", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THIS_ACTION_WILL_ERASE_THE_SD_CARD_IN_THE_PHONE_YOU_WILL_LOSE_ALL_DATA_ON_THE_CARD_E
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THIS_ACTION_WILL_ERASE_THE_SD_CARD_IN_THE_PHONE_YOU_WILL_LOSE_ALL_DATA_ON_THE_CARD_E", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_THIS_BAND_MAY_NOT_WORK_OUTSIDE_THE_USA_AND_CANADA
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_THIS_BAND_MAY_NOT_WORK_OUTSIDE_THE_USA_AND_CANADA", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TIME_ZONE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TIME_ZONE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_AVOID_OVERHEATING_MAXIMUM_BRIGHTNESS_HAS_BEEN_REDUCED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_AVOID_OVERHEATING_MAXIMUM_BRIGHTNESS_HAS_BEEN_REDUCED", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_ENABLE_BLOCKING_MODE_ENABLE_AT_LEAST_ONE_OPTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_ENABLE_BLOCKING_MODE_ENABLE_AT_LEAST_ONE_OPTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_ENABLE_POWER_SAVING_MODE_ENABLE_AT_LEAST_ONE_FUNCTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_ENABLE_POWER_SAVING_MODE_ENABLE_AT_LEAST_ONE_FUNCTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_ENABLE_THIS_FEATURE_ENABLE_AT_LEAST_ONE_RELEVANT_FUNCTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_ENABLE_THIS_FEATURE_ENABLE_AT_LEAST_ONE_RELEVANT_FUNCTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_M_PERIOD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_M_PERIOD", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_OPEN_THE_MENU_DOUBLE_TAP_IT_T_TTS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_OPEN_THE_MENU_DOUBLE_TAP_IT_T_TTS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_PROTECT_YOUR_DATA_DISABLE_PERSONAL_MODE_AFTER_YOU_USE_IT_ALSO_USING_A_SECURE_SCREEN_LOCK_WILL_PROVIDE_BETTER_PROTECTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_PROTECT_YOUR_DATA_DISABLE_PERSONAL_MODE_AFTER_YOU_USE_IT_ALSO_USING_A_SECURE_SCREEN_LOCK_WILL_PROVIDE_BETTER_PROTECTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TO_USE_PERSONAL_MODE_SCREEN_LOCK_TYPE_SHOULD_BE_SET_TO_SIMPLE_PASSWORD_OR_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TO_USE_PERSONAL_MODE_SCREEN_LOCK_TYPE_SHOULD_BE_SET_TO_SIMPLE_PASSWORD_OR_PASSWORD", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TOGGLE_THE_BUTTON_TO_ENABLE_OR_DISABLE_SCREEN_READER_OR_DOUBLE_TAP_TO_OPEN_THE_MENU_T_TTS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TOGGLE_THE_BUTTON_TO_ENABLE_OR_DISABLE_SCREEN_READER_OR_DOUBLE_TAP_TO_OPEN_THE_MENU_T_TTS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TOTAL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TOTAL", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TOTAL_SIZE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TOTAL_SIZE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TOTAL_SPACE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TOTAL_SPACE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TOUCH
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TOUCH", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TRUE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TRUE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TRUSTED_ROOT_CA_CERTIFICATES_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TRUSTED_ROOT_CA_CERTIFICATES_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TTS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TTS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TURN_OFF
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TURN_OFF", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TURNING_OFF_CONNECTIVITY_FEATURES_SUCH_AS_WI_FI_AND_BLUETOOTH
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TURNING_OFF_CONNECTIVITY_FEATURES_SUCH_AS_WI_FI_AND_BLUETOOTH", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TURNING_OFF_MOBILE_DATA_WHEN_THE_SCREEN_IS_OFF
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TURNING_OFF_MOBILE_DATA_WHEN_THE_SCREEN_IS_OFF", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TWITTER
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TWITTER", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_TYPE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_TYPE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UDGOTHIC_M_FONT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UDGOTHIC_M_FONT", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UDMINCHO_JPN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UDMINCHO_JPN", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UDRGOTHICM_JPN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UDRGOTHICM_JPN", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UMTS_MODE_ONLY_WORKS_INSIDE_3G_COVERAGE_AREA
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UMTS_MODE_ONLY_WORKS_INSIDE_3G_COVERAGE_AREA", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UNABLE_TO_SCAN_FOR_NETWORKS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UNABLE_TO_SCAN_FOR_NETWORKS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UNABLE_TO_USE_CURRENT_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UNABLE_TO_USE_CURRENT_PASSWORD", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UNMOUNT_SD_CARD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UNMOUNT_SD_CARD", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UNMOUNT_USB_OTG_STORAGE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UNMOUNT_USB_OTG_STORAGE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_UNMOUNTING_THE_SD_CARD_WILL_STOP_SOME_APPLICATIONS_FROM_FUNCTIONING_UNTIL_YOU_MOUNT_THE_SD_CARD_AGAIN_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_UNMOUNTING_THE_SD_CARD_WILL_STOP_SOME_APPLICATIONS_FROM_FUNCTIONING_UNTIL_YOU_MOUNT_THE_SD_CARD_AGAIN_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_URL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_URL", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USB_ASK_ON_CONNECTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USB_ASK_ON_CONNECTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USB_DEBUGGING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USB_DEBUGGING", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USB_DEBUGGING_IS_INTENDED_FOR_DEVELOPMENT_PURPOSES_ONLY_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USB_DEBUGGING_IS_INTENDED_FOR_DEVELOPMENT_PURPOSES_ONLY_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USB_OTG_STORAGE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USB_OTG_STORAGE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USE_MOTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USE_MOTION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USE_TIME_PROVIDED_BY_NETWORK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USE_TIME_PROVIDED_BY_NETWORK", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USED", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_IP_ADDRESS_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_IP_ADDRESS_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_PORT_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_PORT_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_URL_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_CAN_BLOCK_A_SPECIFIC_URL_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_CERTIFICATES
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_CERTIFICATES", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_DATA
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_DATA", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USER_ID
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USER_ID", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USERNAME
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USERNAME", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_USING_MOBILE_DATA_MAY_RESULT_IN_ADDITIONAL_CHARGES_CONTINUE_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_USING_MOBILE_DATA_MAY_RESULT_IN_ADDITIONAL_CHARGES_CONTINUE_Q", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VALID_FROM_C
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VALID_FROM_C", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VALID_TO_C
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VALID_TO_C", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VERSION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VERSION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VERSION_C
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VERSION_C", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VERSION_PS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VERSION_PS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VIBRATE_WHEN_RINGING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VIBRATE_WHEN_RINGING", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VIDEOS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VIDEOS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VOICE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VOICE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VOICE_CONTROL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VOICE_CONTROL", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VOLUME
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VOLUME", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_VPN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_VPN", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WAIT_WHILE_DEVICE_IS_DECRYPTED_PDP_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WAIT_WHILE_DEVICE_IS_DECRYPTED_PDP_COMPLETE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WAIT_WHILE_DEVICE_IS_ENCRYPTED_PDP_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WAIT_WHILE_DEVICE_IS_ENCRYPTED_PDP_COMPLETE", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WAITING_FOR_RESPONSE_FROM_SIM_CARD_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WAITING_FOR_RESPONSE_FROM_SIM_CARD_ING", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WEB_APP
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WEB_APP", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WEB_APPLICATIONS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WEB_APPLICATIONS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WEBSITE_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WEBSITE_SETTINGS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WHEN_DATA_ROAMING_IS_DISABLED_APPLICATIONS_THAT_USE_THE_DATA_CONNECTION_MAY_NOT_WORK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WHEN_DATA_ROAMING_IS_DISABLED_APPLICATIONS_THAT_USE_THE_DATA_CONNECTION_MAY_NOT_WORK", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WHEN_FRONT_CAMERA_FAILS_TO_DETECT_FACE_AND_EYES
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WHEN_FRONT_CAMERA_FAILS_TO_DETECT_FACE_AND_EYES", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WHEN_FRONT_CAMERA_IS_USED_FOR_THE_APPLICATION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WHEN_FRONT_CAMERA_IS_USED_FOR_THE_APPLICATION", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WHEN_LEARN_ABOUT_TILT_OR_MOTION_UNLOCK_ARE_SET_MOTION_ACTIVATION_WILL_BE_AUTOMATICALLY_ENABLED_IN_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WHEN_LEARN_ABOUT_TILT_OR_MOTION_UNLOCK_ARE_SET_MOTION_ACTIVATION_WILL_BE_AUTOMATICALLY_ENABLED_IN_SETTINGS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WHEN_THE_SOURCE_OF_LIGHT_IS_BEHIND_YOU_OR_WHEN_USING_DEVICE_IN_THE_DARK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WHEN_THE_SOURCE_OF_LIGHT_IS_BEHIND_YOU_OR_WHEN_USING_DEVICE_IN_THE_DARK", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WI_FI
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WI_FI", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WI_FI_MAC_ADDRESS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WI_FI_MAC_ADDRESS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_WINSET
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_WINSET", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YOU_CAN_DECRYPT_ACCOUNTS_SETTINGS_DOWNLOADED_APPLICATIONS_AND_THEIR_DATA_MEDIA_AND_OTHER_FILES_DECRYPTION_WARNING_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YOU_CAN_DECRYPT_ACCOUNTS_SETTINGS_DOWNLOADED_APPLICATIONS_AND_THEIR_DATA_MEDIA_AND_OTHER_FILES_DECRYPTION_WARNING_MSG", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YOU_HAVE_SELECTED_TO_LAUNCH_THIS_APPLICATION_BY_DEFAULT_FOR_SOME_ACTIONS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YOU_HAVE_SELECTED_TO_LAUNCH_THIS_APPLICATION_BY_DEFAULT_FOR_SOME_ACTIONS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YOUR_CHANGES_ARE_BEING_MADE_T_TTS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YOUR_CHANGES_ARE_BEING_MADE_T_TTS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YOUR_DEVICE_REGISTRATION_CODE_C_PS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YOUR_DEVICE_REGISTRATION_CODE_C_PS", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YYYY_DD_MM_DOT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YYYY_DD_MM_DOT", resourceCulture);
            }
        }
        public static string IDS_ST_BODY_YYYY_MM_DD_DOT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BODY_YYYY_MM_DD_DOT", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_BACK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_BACK", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_BATTERY_POWER_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_BATTERY_POWER_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_CANCEL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_CANCEL", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_CANCEL_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_CANCEL_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_CANCEL_ABB2
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_CANCEL_ABB2", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_CLEAR_CACHE_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_CLEAR_CACHE_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_CONTINUE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_CONTINUE", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_DISABLE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_DISABLE", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_DISABLE_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_DISABLE_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_DISCONNECT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_DISCONNECT", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_ENABLE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_ENABLE", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_ENABLE_ABB3
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_ENABLE_ABB3", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_FORCE_STOP
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_FORCE_STOP", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_MOVE_TO_PHONE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_MOVE_TO_PHONE", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_MOVE_TO_SD_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_MOVE_TO_SD_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_OK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_OK", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_OK_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_OK_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_ONLY_VIBRATE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_ONLY_VIBRATE", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_REMOVE_ABB2
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_REMOVE_ABB2", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_REMOVE_DEFAULT_APPS_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_REMOVE_DEFAULT_APPS_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_RENAME
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_RENAME", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_RESET
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_RESET", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_RESET_APPS_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_RESET_APPS_ABB", resourceCulture);
            }
        }
        public static string IDS_ST_BUTTON_SET_SCREEN_LOCK_TYPE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_BUTTON_SET_SCREEN_LOCK_TYPE", resourceCulture);
            }
        }
    }
}

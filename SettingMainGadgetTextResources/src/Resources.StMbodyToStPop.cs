/*
 * Serves localized text for settings screens through read-only static string properties on the
 * partial Resources class. Every getter hands its own key, spelled the same as the property name,
 * to ResourceManager.GetString together with resourceCulture, and returns the result unchanged.
 * Nothing is cached or stored here: each read does a fresh lookup through the class's shared
 * ResourceManager and resourceCulture members. Because of that, the text returned follows whatever
 * culture is set at the moment of the call. The keys fall into three blocks by prefix: MBODY
 * entries first, then OPT entries, then POP entries.
 */
namespace SettingMainGadget.TextResources
{
    public partial class Resources
    {
        /// <summary>
        /// The getter works only if its key literal matches an entry in the resource data.
        /// ResourceManager.GetString returns null for a key it cannot find, so a misspelled literal
        /// still compiles and shows up only as null text at runtime. Callers that pass this value
        /// straight to a UI label get no error from this property.
        /// </summary>
        public static string IDS_ST_MBODY_SIM_CARD_PROFILE_SETTINGS
        {
            get
            {
                // Passing resourceCulture lets one member set the language of every property in
                // this class. If that value is null, ResourceManager uses the calling thread's
                // current UI culture instead, so the same property can return different text on
                // threads with different UI cultures.
                return ResourceManager.GetString("IDS_ST_MBODY_SIM_CARD_PROFILE_SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        /// The getter keeps no copy of the text. If resourceCulture changes between two reads of
        /// this property, the second read returns the entry for the new culture.
        /// </summary>
        public static string IDS_ST_MBODY_SMART_ROTATION
        {
            get
            {
                // When the requested culture has no entry for this key, ResourceManager falls back
                // through parent cultures to the neutral resources before returning null. For
                // example, a request for a regional culture with no regional entry yields the
                // language-level or neutral text.
                return ResourceManager.GetString("IDS_ST_MBODY_SMART_ROTATION", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the key literal are kept in step by hand. Renaming only the
        /// property leaves the lookup reading the old entry. Editing only the literal silently
        /// redirects it to another entry, or to null. Change both together with the resource data.
        /// </summary>
        public static string IDS_ST_MBODY_SMART_SCREEN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_SMART_SCREEN", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_SMART_STAY
        {
            get
            {
                // The stored text comes back verbatim: the getter does no trimming, formatting or
                // substitution.
                return ResourceManager.GetString("IDS_ST_MBODY_SMART_STAY", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_SOFTWARE_UPDATE
        {
            get
            {
                // ResourceManager.GetString throws MissingManifestResourceException when it finds
                // no usable resource set for any culture, including the neutral one. That
                // exception reaches the caller of this property directly, since nothing here
                // catches it.
                return ResourceManager.GetString("IDS_ST_MBODY_SOFTWARE_UPDATE", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_SWIPE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_SWIPE", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_TIZEN_VERSION
        {
            get
            {
                // Matching is case-sensitive unless the shared manager's IgnoreCase is turned on.
                // Under the default, a literal differing from the stored key only in letter case
                // returns null.
                return ResourceManager.GetString("IDS_ST_MBODY_TIZEN_VERSION", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_TOUCH_SENSITIVITY_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_TOUCH_SENSITIVITY_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_TOUCH_SOUND
        {
            get
            {
                // Each property is get-only, so callers cannot replace the text at runtime.
                // Changing what is shown means editing the resource data or the culture in use.
                return ResourceManager.GetString("IDS_ST_MBODY_TOUCH_SOUND", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_UNLOCK_METHOD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_UNLOCK_METHOD", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_VIA_WI_FI_ONLY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_VIA_WI_FI_ONLY", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_WCDMA_ONLY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_MBODY_WCDMA_ONLY", resourceCulture);
            }
        }

        public static string IDS_ST_MBODY_ZOOM
        {
            get
            {
                // This is the last MBODY entry. The entries that follow use the OPT prefix, and
                // each key is still read through the same shared manager and culture.
                return ResourceManager.GetString("IDS_ST_MBODY_ZOOM", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_2G_ONLY
        {
            get
            {
                // First entry of the OPT block. The prefix belongs only to the key string. The
                // lookup path is identical to the MBODY properties above, so nothing in the getter
                // depends on the prefix.
                return ResourceManager.GetString("IDS_ST_OPT_2G_ONLY", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_3G_2G_HAUTO_CONNECT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_3G_2G_HAUTO_CONNECT", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_4G_3G_2G_HAUTO_CONNECT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_4G_3G_2G_HAUTO_CONNECT", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_ALL
        {
            get
            {
                // IDS_ST_OPT_ALL and IDS_ST_OPT_ALLOW_ALL below are unrelated keys.
                // ResourceManager matches the whole key, not a prefix, so this getter never
                // returns the other entry's text.
                return ResourceManager.GetString("IDS_ST_OPT_ALL", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_ALLOW_ALL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_ALLOW_ALL", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_AUTO_UPDATE_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_AUTO_UPDATE_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_BATTERY_USAGE_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_BATTERY_USAGE_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_BLOCK_ALL
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_BLOCK_ALL", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_BLOCK_MOBILE_NETWORKS
        {
            get
            {
                // Similar keys in this block, such as the three BLOCK entries, are independent
                // lookups. Choosing one accessor over another gives different text with no
                // compile-time or runtime warning.
                return ResourceManager.GetString("IDS_ST_OPT_BLOCK_MOBILE_NETWORKS", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_BLOCK_WI_FI
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_BLOCK_WI_FI", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_CUSTOM_MODE_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_CUSTOM_MODE_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_DEFAULT_RINGTONE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_DEFAULT_RINGTONE", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_EDIT_QUICK_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_EDIT_QUICK_SETTINGS", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_HIDE_CONTENT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_HIDE_CONTENT", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_LTE_WCDMA_GSM_HAUTO_CONNECT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_LTE_WCDMA_GSM_HAUTO_CONNECT", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_MASS_STORAGE_ABB
        {
            get
            {
                // Whatever text is stored is returned without change, including any abbreviation
                // the resource data holds.
                return ResourceManager.GetString("IDS_ST_OPT_MASS_STORAGE_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_NETWORK_LIST
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_NETWORK_LIST", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_RESET_APP_SETTINGS_ABB
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_RESET_APP_SETTINGS_ABB", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_SELECT
        {
            get
            {
                // IDS_ST_OPT_SELECT and IDS_ST_OPT_SELECTED below name different entries. Swapping
                // the two accessors compiles and runs, but shows the other string.
                return ResourceManager.GetString("IDS_ST_OPT_SELECT", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_SELECTED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_SELECTED", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_SETTINGS", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_TAB_VIEW
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_TAB_VIEW", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_UNTITLED_NETWORK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_OPT_UNTITLED_NETWORK", resourceCulture);
            }
        }

        public static string IDS_ST_OPT_WCDMA_GSM_HAUTO_CONNECT
        {
            get
            {
                // Last OPT entry. The POP block starts at the next property and follows the same
                // one-call pattern.
                return ResourceManager.GetString("IDS_ST_OPT_WCDMA_GSM_HAUTO_CONNECT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ALL_THE_CACHE_DATA_WILL_BE_CLEARED
        {
            get
            {
                // First entry of the POP block. Like the others, the getter passes only the key
                // and culture, so the text does not depend on any state of the dialog or screen
                // that reads it.
                return ResourceManager.GetString("IDS_ST_POP_ALL_THE_CACHE_DATA_WILL_BE_CLEARED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ANY_PERSONAL_CONTENT_WILL_NOT_BE_ACCESSIBLE_IN_NORMAL_MODE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ANY_PERSONAL_CONTENT_WILL_NOT_BE_ACCESSIBLE_IN_NORMAL_MODE", resourceCulture);
            }
        }

        public static string IDS_ST_POP_AUTO_TIME_UPDATE_UNAVAILABLE_CHOOSE_ALTERNATIVE_TIME_SET_MODE_JPN_SBM
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_AUTO_TIME_UPDATE_UNAVAILABLE_CHOOSE_ALTERNATIVE_TIME_SET_MODE_JPN_SBM", resourceCulture);
            }
        }

        public static string IDS_ST_POP_CHANGE_YOUR_POSITION_IN_RELATION_TO_THE_SCREEN_AND_SEE_HOW_IT_ADJUSTS_AUTOMATICALLY
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_CHANGE_YOUR_POSITION_IN_RELATION_TO_THE_SCREEN_AND_SEE_HOW_IT_ADJUSTS_AUTOMATICALLY", resourceCulture);
            }
        }

        public static string IDS_ST_POP_CHAP
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_CHAP", resourceCulture);
            }
        }

        public static string IDS_ST_POP_CHECK_FOR_SECURITY_UPDATES_AND_DOWNLOAD_NEW_UPDATES_Q_NOTI_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_CHECK_FOR_SECURITY_UPDATES_AND_DOWNLOAD_NEW_UPDATES_Q_NOTI_MSG", resourceCulture);
            }
        }

        public static string IDS_ST_POP_CONNECTING_TO_THE_SERVER_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_CONNECTING_TO_THE_SERVER_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_DELETE_Q
        {
            get
            {
                // The getter returns the whole stored string. Anything a caller adds to it, such
                // as an item name, must be joined after retrieval.
                return ResourceManager.GetString("IDS_ST_POP_DELETE_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_DEVICE_WILL_BE_RESET_ALL_SETTINGS_AND_DATA_WILL_BE_ERASED_THIS_CANNOT_BE_STOPPED_ONCE_STARTED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_DEVICE_WILL_BE_RESET_ALL_SETTINGS_AND_DATA_WILL_BE_ERASED_THIS_CANNOT_BE_STOPPED_ONCE_STARTED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_DEVICE_WILL_RESTART
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_DEVICE_WILL_RESTART", resourceCulture);
            }
        }

        public static string IDS_ST_POP_DISABLE_TETHERING_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_DISABLE_TETHERING_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_DO_NOT_ASK_AGAIN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_DO_NOT_ASK_AGAIN", resourceCulture);
            }
        }

        public static string IDS_ST_POP_EMERGENCY_MODE_SAVES_BATTERY_POWER_BY_C_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_EMERGENCY_MODE_SAVES_BATTERY_POWER_BY_C_MSG", resourceCulture);
            }
        }

        public static string IDS_ST_POP_EMERGENCY_MODE_WILL_BE_DISABLED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_EMERGENCY_MODE_WILL_BE_DISABLED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ENABLE_FLIGHT_MODE
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ENABLE_FLIGHT_MODE", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ENABLE_SMART_ROTATION_TO_TRY_IT_T_HELP
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ENABLE_SMART_ROTATION_TO_TRY_IT_T_HELP", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ENABLING_EMERGENCY_MODE_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ENABLING_EMERGENCY_MODE_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ENCRYPT_SD_CARD_Q_OPERATION_IS_IRREVERSIBLE_AND_IF_YOU_INTERRUPT_IT_YOU_WILL_LOSE_DATA
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ENCRYPT_SD_CARD_Q_OPERATION_IS_IRREVERSIBLE_AND_IF_YOU_INTERRUPT_IT_YOU_WILL_LOSE_DATA", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ENTER_PS
        {
            get
            {
                // The getter does no formatting. If the stored text is meant to carry inserted
                // values, the caller must fill them in after reading this property.
                return ResourceManager.GetString("IDS_ST_POP_ENTER_PS", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ERROR
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ERROR", resourceCulture);
            }
        }

        public static string IDS_ST_POP_FAILED_TO_UNINSTALL_THE_APP
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_FAILED_TO_UNINSTALL_THE_APP", resourceCulture);
            }
        }

        public static string IDS_ST_POP_FORMATTING_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_FORMATTING_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_FORMATTING_WILL_ERASE_ALL_DATA_FORMAT_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_FORMATTING_WILL_ERASE_ALL_DATA_FORMAT_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_IF_YOU_RESET_YOUR_DEVICE_TO_FACTORY_DEFAULTS_YOU_WILL_NOT_BE_ABLE_TO_USE_ENCRYPTED_FILES_ON_THE_SD_CARD_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_IF_YOU_RESET_YOUR_DEVICE_TO_FACTORY_DEFAULTS_YOU_WILL_NOT_BE_ABLE_TO_USE_ENCRYPTED_FILES_ON_THE_SD_CARD_MSG", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PASSWORD", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PIN_PD_ATTEMPTS_LEFT
        {
            get
            {
                // IDS_ST_POP_INCORRECT_PIN_PD_ATTEMPTS_LEFT and
                // IDS_ST_POP_INCORRECT_PIN1_ATTEMPT_LEFT below are separate entries. Nothing here
                // chooses between them; the caller decides which accessor to read.
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PIN_PD_ATTEMPTS_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PIN1_ATTEMPT_LEFT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PIN1_ATTEMPT_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PIN2
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PIN2", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PUK
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PUK", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PUK1_CODE
        {
            get
            {
                // The PUK-related keys in this stretch differ only in their suffixes. Each getter
                // reads exactly its own key, so a caller that reads the wrong accessor gets the
                // wrong message without any error.
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PUK1_CODE", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PUK1_PD_ATTEMPTS_LEFT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PUK1_PD_ATTEMPTS_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PUK2
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PUK2", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INCORRECT_PUK2_PD_ATTEMPTS_LEFT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INCORRECT_PUK2_PD_ATTEMPTS_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INSERT_SIM_CARD_TO_ACCESS_NETWORK_SERVICES
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INSERT_SIM_CARD_TO_ACCESS_NETWORK_SERVICES", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INVALID_IP_ADDRESS_OR_NETWORK_CONNECTION_FAILED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INVALID_IP_ADDRESS_OR_NETWORK_CONNECTION_FAILED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_INVALID_URL_OR_NETWORK_CONNECTION_FAILED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_INVALID_URL_OR_NETWORK_CONNECTION_FAILED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_IP_ADDRESS_REMOVED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_IP_ADDRESS_REMOVED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_LOADING_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_LOADING_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_MOBILE_DATA_ENABLED_CONNECTING_TO_MOBILE_NETWORKS_MAY_INCUR_EXTRA_CHARGES_DEPENDING_ON_YOUR_DATA_PLAN_CONTINUE_Q
        {
            get
            {
                // Length has no effect on the lookup. This long key must still match the stored
                // key exactly, and one wrong character gives null.
                return ResourceManager.GetString("IDS_ST_POP_MOBILE_DATA_ENABLED_CONNECTING_TO_MOBILE_NETWORKS_MAY_INCUR_EXTRA_CHARGES_DEPENDING_ON_YOUR_DATA_PLAN_CONTINUE_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_MOBILE_DATA_HAS_BEEN_DISABLED_MSG
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_MOBILE_DATA_HAS_BEEN_DISABLED_MSG", resourceCulture);
            }
        }

        public static string IDS_ST_POP_MOBILE_DATA_WILL_BE_TURNED_ON_CONNECTING_TO_MOBILE_NETWORKS_MAY_RESULT_IN_ADDITIONAL_CHARGES_DEPENDING_ON_YOUR_PAYMENT_PLAN
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_MOBILE_DATA_WILL_BE_TURNED_ON_CONNECTING_TO_MOBILE_NETWORKS_MAY_RESULT_IN_ADDITIONAL_CHARGES_DEPENDING_ON_YOUR_PAYMENT_PLAN", resourceCulture);
            }
        }

        public static string IDS_ST_POP_MOUNTING_SD_CARD_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_MOUNTING_SD_CARD_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_NETWORK_SEARCH_FAILED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_NETWORK_SEARCH_FAILED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_NETWORKSERVICES_SEARCHING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_NETWORKSERVICES_SEARCHING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_NEW_PASSWD_SAVED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_NEW_PASSWD_SAVED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_NO_ITEM_SELECTED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_NO_ITEM_SELECTED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_NO_SD_CARD_IS_INSERTED_DISABLE_ENCRYPT_SD_CARD_ANYWAY_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_NO_SD_CARD_IS_INSERTED_DISABLE_ENCRYPT_SD_CARD_ANYWAY_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PASSWORD_MUST_BE_MORE_THAN_P1SD_CHARACTERS_AND_LESS_THAN_P2SD
        {
            get
            {
                // The getter returns the stored text as is. Any values the message refers to must
                // be supplied by the caller, since no arguments reach this property.
                return ResourceManager.GetString("IDS_ST_POP_PASSWORD_MUST_BE_MORE_THAN_P1SD_CHARACTERS_AND_LESS_THAN_P2SD", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PASSWORD_MUST_CONTAIN_AT_LEAST_PD_ALPHANUMERIC_CHARACTERS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PASSWORD_MUST_CONTAIN_AT_LEAST_PD_ALPHANUMERIC_CHARACTERS", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PASSWORDS_DO_NOT_MATCH
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PASSWORDS_DO_NOT_MATCH", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PD_ATTEMPT_LEFT
        {
            get
            {
                // IDS_ST_POP_PD_ATTEMPT_LEFT and IDS_ST_POP_PD_ATTEMPTS_LEFT below are two
                // independent entries. No logic here picks one from a count, so the caller must
                // select the accessor itself.
                return ResourceManager.GetString("IDS_ST_POP_PD_ATTEMPT_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PD_ATTEMPTS_LEFT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PD_ATTEMPTS_LEFT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN_CHANGED
        {
            get
            {
                // IDS_ST_POP_PIN_CHANGED, IDS_ST_POP_PIN1_CHANGED and IDS_ST_POP_PIN2_CHANGED are
                // three distinct keys. Each getter returns only its own entry, even when the
                // stored texts happen to match.
                return ResourceManager.GetString("IDS_ST_POP_PIN_CHANGED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN_UNBLOCKED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN_UNBLOCKED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN1_BLOCKED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN1_BLOCKED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN1_CHANGED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN1_CHANGED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN2_BLOCKED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN2_BLOCKED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN2_CHANGED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN2_CHANGED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PIN2_UNBLOCKED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PIN2_UNBLOCKED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PORT_REMOVED
        {
            get
            {
                // IDS_ST_POP_PORT_REMOVED and IDS_ST_POP_PORTS_REMOVED below are separate keys.
                // The choice between them is left entirely to the caller.
                return ResourceManager.GetString("IDS_ST_POP_PORT_REMOVED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PORTS_REMOVED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PORTS_REMOVED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PUK1_VERIFIED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PUK1_VERIFIED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_PUK2_VERIFIED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_PUK2_VERIFIED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_REGISTERED
        {
            get
            {
                // IDS_ST_POP_REGISTERED and IDS_ST_POP_REGISTERING_ING below are independent
                // lookups. Reading one never affects the other, because no state is shared beyond
                // the manager and culture.
                return ResourceManager.GetString("IDS_ST_POP_REGISTERED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_REGISTERING_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_REGISTERING_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_REMOVE_DEFAULT_APPS_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_REMOVE_DEFAULT_APPS_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_RESET_ALL_SETTINGS_AND_DELETE_ALL_DATA_THIS_CANNOT_BE_STOPPED_ONCE_STARTED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_RESET_ALL_SETTINGS_AND_DELETE_ALL_DATA_THIS_CANNOT_BE_STOPPED_ONCE_STARTED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_RESET_TO_DEFAULT_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_RESET_TO_DEFAULT_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_RESTART_PHONE_TO_USE_AUTOMATIC_UPDATE_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_RESTART_PHONE_TO_USE_AUTOMATIC_UPDATE_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ROAMING_WILL_INCUR_EXTRA_CHARGES_CONTINUE_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ROAMING_WILL_INCUR_EXTRA_CHARGES_CONTINUE_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_SAMPLES_CANNOT_BE_PLAYED_DURING_CALLS
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_SAMPLES_CANNOT_BE_PLAYED_DURING_CALLS", resourceCulture);
            }
        }

        public static string IDS_ST_POP_SAVING
        {
            get
            {
                // Every read of this property repeats the lookup. Code that shows the text
                // repeatedly in the same culture gets the same result each time.
                return ResourceManager.GetString("IDS_ST_POP_SAVING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_SCANNING_FOR_NETWORK_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_SCANNING_FOR_NETWORK_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_SEARCHING_NETWORK_ING
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_SEARCHING_NETWORK_ING", resourceCulture);
            }
        }

        public static string IDS_ST_POP_THE_APP_HAS_BEEN_UNINSTALLED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_THE_APP_HAS_BEEN_UNINSTALLED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_THE_MAXIMUM_NUMBERS_OF_CHARACTERS_FOR_YOUR_DEVICE_NAME_HPD_HAS_BEEN_EXCEEDED
        {
            get
            {
                // The getter has no parameters and knows nothing about the limit the text
                // mentions. Any value to insert must be added by the caller.
                return ResourceManager.GetString("IDS_ST_POP_THE_MAXIMUM_NUMBERS_OF_CHARACTERS_FOR_YOUR_DEVICE_NAME_HPD_HAS_BEEN_EXCEEDED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_THE_SCREEN_WILL_NOT_TURN_OFF_WHILE_YOU_KEEP_LOOKING_AT_IT
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_THE_SCREEN_WILL_NOT_TURN_OFF_WHILE_YOU_KEEP_LOOKING_AT_IT", resourceCulture);
            }
        }

        public static string IDS_ST_POP_THERE_IS_NO_CACHE_DATA_TO_CLEAR
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_THERE_IS_NO_CACHE_DATA_TO_CLEAR", resourceCulture);
            }
        }

        public static string IDS_ST_POP_TO_ENABLE_HANDS_FREE_MODE_ENABLE_AT_LEAST_ONE_RELEVANT_FUNCTION
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_TO_ENABLE_HANDS_FREE_MODE_ENABLE_AT_LEAST_ONE_RELEVANT_FUNCTION", resourceCulture);
            }
        }

        public static string IDS_ST_POP_TO_USE_PERSONAL_MODE_YOU_MUST_REGISTER_AN_UNLOCK_METHOD
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_TO_USE_PERSONAL_MODE_YOU_MUST_REGISTER_AN_UNLOCK_METHOD", resourceCulture);
            }
        }

        public static string IDS_ST_POP_ULTRA_POWER_SAVING_MODE_WILL_BE_DISABLED
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_ULTRA_POWER_SAVING_MODE_WILL_BE_DISABLED", resourceCulture);
            }
        }

        public static string IDS_ST_POP_UNABLE_TO_CHANGE_NETWORKS_WHILE_DATA_SERVICE_IN_USE_STOP_USING_CURRENT_DATA_SERVICE_AND_SELECT_ANOTHER_AVAILABLE_NETWORK_Q
        {
            get
            {
                // This key is matched exactly like the short ones. A change to either this literal
                // or the stored key breaks the match and makes the property return null.
                return ResourceManager.GetString("IDS_ST_POP_UNABLE_TO_CHANGE_NETWORKS_WHILE_DATA_SERVICE_IN_USE_STOP_USING_CURRENT_DATA_SERVICE_AND_SELECT_ANOTHER_AVAILABLE_NETWORK_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_UNABLE_TO_SEARCH_NETWORKS_DURING_DATA_SERVICE_ACTIVATED_DO_YOU_WANT_TO_DISCONNECT_THE_DATA_SERVICE_AND_SEARCH_AVAILABLE_NETWORK_Q
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_UNABLE_TO_SEARCH_NETWORKS_DURING_DATA_SERVICE_ACTIVATED_DO_YOU_WANT_TO_DISCONNECT_THE_DATA_SERVICE_AND_SEARCH_AVAILABLE_NETWORK_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_UNABLE_TO_TURN_ON_FLIGHT_MODE_VODA
        {
            get
            {
                return ResourceManager.GetString("IDS_ST_POP_UNABLE_TO_TURN_ON_FLIGHT_MODE_VODA", resourceCulture);
            }
        }

        public static string IDS_ST_POP_UNINSTALL_Q
        {
            get
            {
                // IDS_ST_POP_UNINSTALL_Q and IDS_ST_POP_UNINSTALLING_ING below are separate
                // entries with their own keys. Each returns only its own text for the active
                // culture.
                return ResourceManager.GetString("IDS_ST_POP_UNINSTALL_Q", resourceCulture);
            }
        }

        public static string IDS_ST_POP_UNINSTALLING_ING
        {
            get
            {
                // Last POP entry. A new string is added by following the same pattern: a get-only
                // static property whose key literal equals its name, backed by a matching entry in
                // the resource data.
                return ResourceManager.GetString("IDS_ST_POP_UNINSTALLING_ING", resourceCulture);
            }
        }
    }
}

/*
 * Holds the settings screens' display text as static string fields keyed by identifier, plus one
 * stored path that callers set with SetPath and read with GetPath. The class never uses the path
 * itself: the two methods only write and return the same field, so a read before any SetPath gives
 * back the initial empty value. Each text field starts as an English literal but is public and not
 * readonly, so any code in the assembly can reassign it at run time. Because of that, callers see
 * whatever value was last assigned, not necessarily the literal shown here. Placeholders come in
 * two styles, composite {n} and printf-style %d or %s, and each caller must fill a field in the
 * style that field uses.
 */
using System;

namespace SettingWiFi
{
    /// <summary>
    /// Static and internal, so there is a single shared copy of every value, visible only inside
    /// this assembly; no instance can be created.
    /// </summary>
    static internal class Resources
    {
        /// <summary>
        /// Shared by all callers and overwritten by each SetPath call, so the last writer wins; no
        /// synchronization guards it.
        /// </summary>
        static string mResourcePath = "";

        /// <summary>
        /// Stores the argument as given, with no check, so a null or relative path is kept exactly
        /// as passed and later returned unchanged by GetPath.
        /// </summary>
        public static void SetPath(string path)
        {
            mResourcePath = path;
        }

        /// <summary>
        /// Returns the value from the most recent SetPath call, or the initial empty value if
        /// SetPath has not run yet.
        /// </summary>
        public static string GetPath()
        {
            return mResourcePath;
        }

        /// <summary>
        /// Every field from here down is a mutable public static, so assigning a new text to one
        /// changes what all later readers of that field get.
        /// </summary>
        public static string IDS_BT_BODY_CONNECT_TO_DEVICE = "Connect to device";
        public static string IDS_BR_POP_INVALID_CERTIFICATE = "Invalid certificate";
        /// <summary>
        /// The same text as IDS_ST_BUTTON_PHASE_AUTHENTICATION further down; the two are separate
        /// fields, so changing one leaves the other as it is.
        /// </summary>
        public static string IDS_COM_BODY_PHASE_2_AUTHENTICATION = "Phase 2 authentication";
        public static string IDS_COM_BODY_FIND = "Find";
        public static string IDS_EMAIL_POP_ALPHABETICAL = "Alphabetical";
        public static string IDS_ST_SBODY_INCREASES_DATA_USAGE_ABB = "Increases data usage.";
        public static string IDS_ST_POP_WRONG_PASSWORD = "Wrong password.";
        public static string IDS_ST_POP_TURNING_ON_WI_FI_WILL_DISABLE_WI_FI_TETHERING = "Turning on Wi-Fi will disable Wi-Fi tethering.";
        public static string IDS_ST_HEADER_DOUBLE_TAP = "Double tap";
        public static string IDS_ST_HEADER_AVAILABLE_NETWORKS = "Available networks";
        public static string IDS_ST_BODY_WPS_AVAILABLE = "WPS available";
        public static string IDS_ST_BODY_SECURED_ABB_M_WIFI_AP_SUMMARY = "Secured";
        public static string IDS_ST_BODY_OBTAINING_IP_ADDRESS_ING = "Obtaining IP address...";
        public static string IDS_ST_BODY_NETWORK_SSID = "Network SSID";
        public static string IDS_ST_BODY_NETWORK_NOTIFICATION = "Network notification";
        public static string IDS_ST_BODY_KEEP_WI_FI_ON_DURING_SLEEP = "Keep Wi-Fi on during sleep";
        public static string IDS_ST_BODY_GOOD_M_BATTERY = "Good";
        public static string IDS_ST_BODY_EXCELLENT = "Excellent";
        /// <summary>
        /// Uses composite placeholders, so
        /// String.Format(IDS_ST_BODY_ENTER_THE_P1SS_PIN_ON_YOUR_WI_FI_ROUTER_THE_SETUP_CAN_TAKE_UP_TO_P2SD_MINUTES_TO_COMPLETE,
        /// "12345678", 2) gives "Enter the 12345678 PIN on your Wi-Fi router. The setup can take up
        /// to 2 minutes to complete." Passing fewer than two arguments makes String.Format throw a
        /// FormatException.
        /// </summary>
        public static string IDS_ST_BODY_ENTER_THE_P1SS_PIN_ON_YOUR_WI_FI_ROUTER_THE_SETUP_CAN_TAKE_UP_TO_P2SD_MINUTES_TO_COMPLETE = "Enter the {0} PIN on your Wi-Fi router. The setup can take up to {1} minutes to complete.";
        public static string IDS_ST_BODY_ADVANCED = "Advanced";
        /// <summary>
        /// Holds a printf-style %d token, which String.Format does not replace; a caller must
        /// substitute it itself, for example Replace("%d", "32") gives "Maximum number of
        /// characters 32 reached."
        /// </summary>
        public static string IDS_WIFI_TPOP_MAXIMUM_NUMBER_OF_CHARACTERS_PD_REACHED = "Maximum number of characters %d reached.";
        public static string IDS_WIFI_TPOP_FAILED_TO_OBTAIN_IP_ADDRESS = "Failed to obtain IP address.";
        /// <summary>
        /// The %s token needs the same manual substitution, for example Replace("%s", "Home") gives
        /// "Connected to Wi-Fi network Home."
        /// </summary>
        public static string IDS_WIFI_TPOP_CONNECTED_TO_WI_FI_NETWORK_PS = "Connected to Wi-Fi network %s.";
        public static string IDS_WIFI_TMBODY_NEVER_M_ALWAYS_OFF = "Never";
        public static string IDS_WIFI_SK_WPS_PIN = "WPS PIN";
        public static string IDS_WIFI_SK_FORGET = "Forget";
        /// <summary>
        /// Differs from IDS_WIFI_SK_OK on the next line only in letter case ("OK" against "Ok"), so
        /// the field a caller picks decides which form appears.
        /// </summary>
        public static string IDS_WIFI_SK2_OK = "OK";
        public static string IDS_WIFI_SK_OK = "Ok";
        public static string IDS_WIFI_SBODY_CONNECTED_M_STATUS = "Connected";
        public static string IDS_WIFI_SBODY_AUTOMATICALLY_SWITCH_BETWEEN_WI_FI_AND_MOBILE_NETWORKS_TO_MAINTAIN_A_STABLE_INTERNET_CONNECTION = "Automatically switch between Wi-Fi and mobile networks to maintain a stable Internet connection.";
        public static string IDS_WIFI_SBODY_AUTHENTICATION_ERROR_OCCURRED_M_STATUS = "Authentication error occurred";
        /// <summary>
        /// Composite {0} placeholder: String.Format with 2 gives "Press WPS on your Wi-Fi access
        /// point within 2 minutes."
        /// </summary>
        public static string IDS_WIFI_POP_PRESS_WPS_ON_YOUR_WI_FI_ACCESS_POINT_WITHIN_PD_MINUTES = "Press WPS on your Wi-Fi access point within {0} minutes.";
        public static string IDS_WIFI_POP_OPEN = "Open";
        public static string IDS_WIFI_POP_NO_WI_FI_AP_FOUND = "No Wi-Fi AP found.";
        public static string IDS_WIFI_POP_CURRENT_NETWORK_WILL_BE_DISCONNECTED = "Current network will be disconnected.";
        public static string IDS_WIFI_OPT_WPS = "WPS";
        public static string IDS_WIFI_OPT_SHOW_PASSWORD = "Show password";
        public static string IDS_WIFI_OPT_FORGET_NETWORK = "Forget network";
        public static string IDS_WIFI_MBODY_SIGNAL_STRENGTH_KOR_SKT = "Signal strength";
        public static string IDS_WIFI_HEADER_WI_FI_NETWORK_INFO_ABB = "Wi-Fi network info";
        public static string IDS_WIFI_HEADER_SELECT_WPS_METHOD_ABB = "Select WPS method";
        public static string IDS_WIFI_HEADER_ENTER_PASSWORD = "Enter password.";
        public static string IDS_WIFI_BUTTON_WPS_BUTTON = "WPS button";
        public static string IDS_WIFI_BUTTON_SCAN = "Scan";
        public static string IDS_WIFI_BUTTON_ADD = "Add";
        public static string IDS_WIFI_BUTTON_FIND_HIDDEN_NETWORK = "Find hidden network";
        public static string IDS_WIFI_BODY_WI_FI_DIRECT_ABB = "Wi-Fi Direct";
        public static string IDS_WIFI_BODY_WHILE_CHARGING_ONLY_ABB = "While charging only";
        public static string IDS_WIFI_BODY_WEAK_M_STRENGTH = "Weak";
        public static string IDS_WIFI_BODY_USER_CERTIFICATE_ABB = "User certificate";
        public static string IDS_WIFI_BODY_UNSPECIFIED = "Unspecified";
        public static string IDS_WIFI_BODY_SUBNET_MASK = "Subnet mask";
        public static string IDS_WIFI_BODY_STATIC_IP = "Static IP";
        public static string IDS_WIFI_BODY_RECEIVE_NOTIFICATIONS_WHEN_NETWORKS_ARE_AVAILABLE = "Receive notifications when networks are available.";
        public static string IDS_WIFI_BODY_MAC_ADDRESS = "MAC address";
        public static string IDS_WIFI_BODY_IP_ADDRESS = "IP address";
        public static string IDS_WIFI_BODY_IDENTITY = "Identity";
        public static string IDS_WIFI_BODY_GATEWAY_ADDRESS = "Gateway address";
        public static string IDS_WIFI_BODY_ENTER_IDENTITY = "Enter identity.";
        public static string IDS_WIFI_BODY_EAP_METHOD = "EAP method";
        public static string IDS_WIFI_BODY_EAP = "EAP";
        public static string IDS_WIFI_BODY_DNS_2 = "DNS 2";
        public static string IDS_WIFI_BODY_DNS_1 = "DNS 1";
        public static string IDS_WIFI_BODY_CONNECTING_ING = "Connecting...";
        public static string IDS_WIFI_BODY_CONFIGURATION_SAVED_M_STATUS = "Saved";
        public static string IDS_WIFI_BODY_A_WI_FI_NETWORK_HAS_BEEN_DETECTED_YOU_WILL_BE_CONNECTED = "A Wi-Fi network has been detected. You will be connected.";
        public static string IDS_WIFI_BODY_ADVANCED_SETTINGS = "Advanced settings";
        public static string IDS_ST_BODY_NONE = "None";
        public static string IDS_BR_BODY_BUTTON_T_TTS = "Button";
        public static string IDS_CLD_OPT_ALWAYS_ABB = "Always";
        public static string IDS_STU_BUTTON_PREVIOUS = "Previous";
        public static string IDS_STU_BUTTON_NEXT = "Next";
        public static string IDS_MOBILEAP_POP_DO_NOT_SHOW_AGAIN = "Do not show again.";
        public static string IDS_ST_BODY_TURNING_ON_ING = "Turning on...";
        public static string IDS_GC_POP_INVALID_PIN = "Invalid PIN.";
        public static string IDS_HELP_POP_INVALID_ACTION_TRY_AGAIN = "Invalid action. Try again.";
        public static string IDS_WIFI_SK_CANCEL = "Cancel";
        /// <summary>
        /// The texts "On" and "Off" on this line and the next form a pair that a caller can choose
        /// between from a boolean state.
        /// </summary>
        public static string IDS_WIFI_OPT_MOBILEACCESSSERVICEATCIVATION_ON = "On";
        public static string IDS_WIFI_OPT_MOBILEACCESSSERVICEATCIVATION_OFF = "Off";
        public static string IDS_WIFI_HEADER_PASSWORD = "Password";
        public static string IDS_WIFI_BODY_MAXIMUM_NUMBER_OF_CHARACTERS_REACHED = "Maximum number of characters reached.";
        public static string IDS_WIFI_BODY_WI_FI = "Wi-Fi";
        public static string IDS_WIFI_BODY_UNKNOWN = "Unknown";
        public static string IDS_WIFI_BODY_SORT_BY = "Sort by";
        public static string IDS_WIFI_BODY_SCANNING_ING = "Scanning...";
        public static string IDS_WIFI_BODY_NAME = "Name";
        public static string IDS_WIFI_BODY_CONNECT = "Connect";
        public static string IDS_ST_BODY_INSTALL_CERTIFICATE = "Install certificate";
        public static string IDS_WIFI_HEADER_PASSPOINT = "Passpoint";
        public static string IDS_ST_OPT_SKIP = "Skip";
        public static string IDS_ST_MBODY_ALWAYS_ALLOW_SCANNING = "Always allow scanning";
        /// <summary>
        /// Combines a %s token that needs manual substitution with two \n escapes, which C# turns
        /// into line breaks, so the text shows as a first line, a blank line and then the guidance
        /// paragraph.
        /// </summary>
        public static string IDS_WIFI_POP_SELECT_SIM_CARD_OR_AKA_OPTION_ON_EAP_METHOD_GUIDE_MSG  = "%s is selected.\n\nIf you are unable to connect to an AP, change the SIM card used for verification by going to SIM card manager. Then select the SIM card you want to use for Mobile data. Alternatively, you can unmount the SIM card you do not want to use.";
        public static string IDS_HELP_BODY_TAP_THE_NETWORK_YOU_WANT_TO_CONNECT_TO = "Tap the network you want to connect to.";
        /// <summary>
        /// The %s token is replaced by the caller, for example Replace("%s", "info") ends the text
        /// with "tap the info icon."
        /// </summary>
        public static string IDS_HELP_BODY_YOU_HAVE_BEEN_AUTOMATICALLY_CONNECTED_TO_THE_REMEMBERED_NETWORK_TO_SEE_THE_NETWORK_DETAILS_TAP_THE_PS_ICON = "You have been automatically connected to the remembered network. To see the network details, tap the %s icon.";
        /// <summary>
        /// Same %s substitution as the line above; the two texts differ only in whether the network
        /// was a remembered one.
        /// </summary>
        public static string IDS_HELP_BODY_YOU_HAVE_BEEN_CONNECTED_TO_THE_NETWORK_TO_SEE_THE_NETWORK_DETAILS_TAP_THE_PS_ICON = "You have been connected to the network. To see the network details, tap the %s icon.";
        public static string IDS_HELP_POP_NO_WI_FI_NETWORKS_FOUND_CHANGE_YOUR_LOCATION_OR_TRY_LATER = "No Wi-Fi networks found. Change your location or try later.";
        public static string IDS_HELP_POP_TAP_TO_SCAN_FOR_WI_FI_NETWORKS = "Tap to scan for Wi-Fi networks.";
        /// <summary>
        /// The text is stored as a literal, so it is shown exactly as written, including the
        /// capital letter after the comma.
        /// </summary>
        public static string IDS_HELP_POP_TO_CONNECT_TO_A_SECURED_NETWORK_YOU_MAY_NEED_TO_ENTER_A_PASSWORD_OR_OTHER_CREDENTIALS = "To connect to a secured network, You may need to enter a password or other credentials.";
        public static string IDS_ST_SBODY_PROXY_ADDRESS = "Proxy address";
        public static string IDS_ST_SBODY_PROXY_PORT = "Proxy port";
        public static string IDS_WIFI_BODY_TURN_ON_WI_FI_TO_VIEW_A_LIST_OF_AVAILABLE_NETWORKS = "Turn on Wi-Fi to view a list of available networks.";
        public static string IDS_ST_BODY_ADD_WI_FI_NETWORK = "Add Wi-Fi network";
        /// <summary>
        /// This field and IDS_ST_BODY_IPV6 on the next line are separate labels that a caller can
        /// show as two choices for the address family.
        /// </summary>
        public static string IDS_ST_BODY_IPV4 = "IPv4";
        public static string IDS_ST_BODY_IPV6 = "IPv6";
        public static string IDS_ST_BODY_NETWORK_PREFIX_LENGTH = "Network prefix length";
        public static string IDS_ST_BUTTON_SECURITY_ABB = "Security";
        public static string IDS_ST_BUTTON_EAP_METHOD = "EAP method";
        /// <summary>
        /// Its text matches IDS_COM_BODY_PHASE_2_AUTHENTICATION even though the field name has no
        /// "2" in it; any change to the wording has to be made to both fields.
        /// </summary>
        public static string IDS_ST_BUTTON_PHASE_AUTHENTICATION = "Phase 2 authentication";
        public static string IDS_ST_BUTTON_USER_CERTIFICATE = "User certificate";
        /// <summary>
        /// The header on this line and the two texts after it can appear together on a certificate
        /// search screen, one of the texts showing when the search returns no result.
        /// </summary>
        public static string IDS_WIFI_CERTIFICATE_SEARCH_RESULTS = "Certificate Search Results";
        public static string IDS_WIFI_NO_CERTIFICATE_FOUND = "No certificate found.";
        public static string IDS_WIFI_AFTER_YOU_INSTALL_THEY_WILL_BE_SHOWN_HERE = "After you install, they will be shown here.";
        public static string IDS_ST_BODY_ADD_NETWORK = "Add network";
        public static string IDS_WIFI_BODY_ENTER_NETWORK_NAME = "Enter network name";
        public static string IDS_WIFI_BODY_SHOW_ADVANCED_OPTIONS = "Show advanced options";
        public static string IDS_WIFI_BODY_NETWORK_NAME = "Network name";
        public static string IDS_WIFI_BODY_IP_SETTINGS = "IP settings";
        public static string IDS_WIFI_BODY_PROXY = "Proxy";
        public static string IDS_WIFI_BODY_DONE = "Done";
        public static string IDS_WIFI_BODY_GATEWAY = "Gateway";
        /// <summary>
        /// The final field; a new text is added as another public static string inside the class
        /// braces and is read by callers under its field name.
        /// </summary>
        public static string IDS_WIFI_BODY_TYPE_PASSWORD = "Type password";
    }

}

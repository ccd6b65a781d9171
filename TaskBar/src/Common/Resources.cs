using System;
using System.Diagnostics.CodeAnalysis;
using Tizen.Applications;
using Tizen.NUI;

namespace TaskBar.Common
{
    /// <summary>
    /// A class to wrap resource (which are image, text, size, ..) in TaskBar application.
    /// </summary>
    static class Resources
    {
        // Application related resources
        public const string LogTag = "TaskBar";
        // Theme related constants
        public const string LightPlatformThemeId = "org.tizen.default-light-theme";
        /// <summary>
        /// Only the light id is compared in this class, so any theme other than light gets the dark
        /// resources.
        /// </summary>
        public const string DarkPlatformThemeId = "org.tizen.default-dark-theme";
        // Border line width for Fill button.
        public const int ButtonBorderlineWidth = 2;
        /// <summary>
        /// A method to get current taskbar background color according to current active theme.
        /// </summary>
        public static Color TaskbarBackgroundColor => IsLightTheme ?
            new Color("rgba(255, 254, 254, 0.3)") :
            new Color("rgba(22, 19, 26, 0.3)");
        /// <summary>
        /// A method to get current taskbar background color according to current active theme.
        /// </summary>
        public static Color DisabledTaskbarBackgroundColor => IsLightTheme ?
            new Color("rgba(255, 254, 254, 0.15)") :
            new Color("rgba(22, 19, 26, 0.15)");
        /// <summary>
        /// A method to get current menu background color according to current active theme.
        /// </summary>
        public static Color MenuBackgroundColor => IsLightTheme ?
            new Color("rgba(250, 250, 250, 0.5)") :
            new Color("rgba(22, 19, 26, 0.5)");
        /// <summary>
        /// A method to get current popup background color according to current active theme.
        /// </summary>
        public static Color PopupBackgroundColor => IsLightTheme ?
            new Color("#FAFAFA") :
            new Color("#16131A");
        /// <summary>
        /// A method to get current text color of taskbar according to current active theme.
        /// </summary>
        public static Color TaskbarTextColor => IsLightTheme ?
            new Color("#090E21") :
            new Color("#FDFDFD");
        /// <summary>
        /// Every theme-dependent property reads the platform theme on each access and returns a new
        /// Color, so callers must read it again after a theme change to pick up the other palette.
        /// </summary>
        public static Color FillButtonTextColor => IsLightTheme ?
            new Color("#16131A") :
            new Color("#FDFDFD");
        public static Color FillButtonColor => IsLightTheme ?
            new Color("#FF6200") :
            new Color("#FF8A00");
        public static Color NormalMenuItemTextColor => IsLightTheme ?
            new Color("#090E21") :
            new Color("#FDFDFD");
        /// <summary>
        /// Pressed and uninstall text colors stay the same in both themes.
        /// </summary>
        public static Color PressedMenuItemTextColor => new Color("#FF6200");
        public static Color UninstallMenuItemTextColor => new Color("#A40404");
        public static Color DisabledMenuItemTextColor => IsLightTheme ?
            new Color("#CACACA") :
            new Color("#666666");
        public static Color RunningAppBackgroundColor => IsLightTheme ?
            new Color("rgba(255, 230, 214, 0.5)") :
            new Color("rgba(255, 255, 255, 0.08)");
        /// <summary>
        /// The theme folder name is joined to the image root without a trailing slash, so
        /// GetImagePath must keep ending in "/".
        /// </summary>
        public static string AddButtonIconURL => GetImagePath() + ((IsLightTheme) ? "light" : "dark") + "/add.png";
        public static string AppIndicatorURL => GetImagePath() + ((IsLightTheme) ? "light" : "dark") + "/indicator.png";
        public const int MenuItemWidth = 220;
        public const int MenuItemHeight = 44;
        /// <summary>
        /// These Size2D fields are static but not readonly, so an assignment anywhere changes the
        /// size for every later user.
        /// </summary>
        public static Size2D MinimumMenuSize = new Size2D(MenuItemWidth, MenuItemHeight);
        /// <summary>
        /// The popup button is 32 wider than a menu item, which gives 220 + 32 = 252 by 48.
        /// </summary>
        public static Size2D PopupButtonSize = new Size2D(MenuItemWidth + 32, 48);
        public static Size2D IndicatorSize = new Size2D(48, 4);
        public const int TaskbarHeight = 64;

        public const int TextPixelSize = 24;
        public const int MenuItemTextPixelSize = 20;
        public const int SingleItemCornerRadius = 8;
        public static class Text
        {
            // In LongPressMenu
            public const string OpenApp = "IDS_OPEN";
            /// <summary>
            /// These are resource keys for localized strings, not display text, so each one must
            /// exist in the application's string resources.
            /// </summary>
            public const string UnpinApp = "IDS_UNPIN";
            public const string CloseApp = "IDS_CLOSE";
            public const string PinApp = "IDS_PIN";
            public const string ClearNotification = "IDS_CLEAR";
            public const string UninstallApp = "IDS_UNINSTALL";

            public const string AddApps = "IDS_ADD_APPS";
        }

        /// <summary>
        /// A method to get TaskBar's Image path
        /// </summary>
        /// <returns>Return String which is TaskBar's Image path.</returns>
        public static string GetImagePath()
        {
            // The result ends with "images/", and the light and dark paths append their folder
            // name directly to it.
            return Application.Current.DirectoryInfo.Resource + "images/";
        }

        /// <summary>
        /// A method to get light theme TaskBar's Image path
        /// </summary>
        /// <returns>Return String which is light theme TaskBar's Image path.</returns>
        public static string GetLightImagePath()
        {
            return GetImagePath() + "light/";
        }

        /// <summary>
        /// A method to get dark theme TaskBar's Image path
        /// </summary>
        /// <returns>Return String which is dark theme TaskBar's Image path.</returns>
        public static string GetDarkImagePath()
        {
            return GetImagePath() + "dark/";
        }

        /// <summary>
        /// A method to get current theme TaskBar's Image path
        /// </summary>
        /// <returns>Return String which is current theme TaskBar's Image path.</returns>
        public static string GetCurrentThemePath()
        {
            // Same rule as IsLightTheme, so an unrecognised platform theme falls back to the dark
            // image folder.
            if (ThemeManager.PlatformThemeId == LightPlatformThemeId)
            {
                return GetLightImagePath();
            }
            else
            {
                return GetDarkImagePath();
            }
        }
        /// <summary>
        /// Only an exact match with the light theme id counts as light; any other id, including an
        /// unknown one, selects the dark values.
        /// </summary>
        private static bool IsLightTheme => ThemeManager.PlatformThemeId == LightPlatformThemeId;
    }
}

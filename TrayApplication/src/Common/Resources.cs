using System.Collections.Generic;
using Tizen.Applications;
using Tizen.NUI;

namespace TrayApplication.Common
{
    /// <summary>
    /// Paths, app ids and theme colours used by the tray.
    /// </summary>
    static class Resources
    {
        public const string LightPlatformThemeId = "org.tizen.default-light-theme";

        /// <summary>
        /// The apps grid: always the last icon of the tray, never removed from it.
        /// </summary>
        public const string AppsGridAppId = "org.tizen.Apps";

        /// <summary>
        /// Apps shown in the quick-access row instead of among the tray apps.
        /// </summary>
        public static readonly IReadOnlyList<string> QuickAccessAppIds = new[] { "org.tizen.setting" };

        public static Color TrayBackgroundColor => IsLightTheme ? new Color("#FAFAFA") : new Color("#16131A");

        public static Color QuickAccessBackgroundColor => IsLightTheme ? new Color("#F0F0F0") : new Color("#222027");

        public static Color IconBackgroundColor => IsLightTheme ? new Color("#FFFFFF") : new Color("#2E2B33");

        public static Color TextColor => IsLightTheme ? new Color("#090E21") : new Color("#FDFDFD");

        private static bool IsLightTheme => ThemeManager.PlatformThemeId == LightPlatformThemeId;

        /// <summary>
        /// Folder of the light.xaml and dark.xaml theme files, ending in "/".
        /// </summary>
        public static string GetThemePath()
        {
            return Application.Current.DirectoryInfo.Resource + "themes/";
        }

        public static string GetImagePath()
        {
            return Application.Current.DirectoryInfo.Resource + "images/";
        }

        /// <summary>
        /// The ids of the apps taken off the tray, one a line; they stay off on the next start.
        /// </summary>
        public static string GetRemovedAppsFile()
        {
            return Application.Current.DirectoryInfo.Data + "removed_apps.txt";
        }
    }
}

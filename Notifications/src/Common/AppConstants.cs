/*
 * Holds the notifications window's sizes and paddings in static fields, fixed once the type is
 * initialised. Its colours and icon paths are properties that check the platform theme on each
 * read, so a value read after a theme change follows the new theme.
 */
using Tizen.NUI;

namespace Notifications.Common
{
    /// <summary>
    /// Sizes, paddings, colours and icons of the notifications window; colours and icons follow
    /// the current platform theme (any theme other than light gets the dark values).
    /// </summary>
    internal static class AppConstants
    {
        private const string LightPlatformThemeId = "org.tizen.default-light-theme";

        /// <summary>
        /// Evaluated on every access rather than cached.
        /// </summary>
        private static bool IsLightTheme => ThemeManager.PlatformThemeId == LightPlatformThemeId;

        public static Size2D DefaultWindowSize = new Size2D(960, 488);
        public static Position2D DefaultWindowPosition = new Position2D(480, 296);

        public static Extents BaseViewPadding = new Extents(32, 32, 16, 16).SpToPx();
        public static Extents HeaderPadding = new Extents(0, 0, 8, 8);
        public static Extents DetailContentMargin = new Extents(16, 16, 16, 16);

        public static Size2D BackButtonSize = new Size2D(48, 48);
        public static Size2D ClearAllButtonSize = new Size2D(160, 48);
        public static Size2D ClearBinSize = new Size2D(48, 48);

        /// <summary>
        /// Each read builds a new Color for whichever theme is current.
        /// </summary>
        public static Color BorderBackgroundColor => IsLightTheme ? new Color("#FAFAFA") : new Color("#16131A");

        public static Color BaseViewBackgroundColor => IsLightTheme ? new Color("#FAFAFA") : new Color("#16131A");

        public static Color NotificationsTextColor => IsLightTheme ? new Color("#090E21") : new Color("#FDFDFD");

        public static Color NormalButtonTextColor => IsLightTheme ? new Color("#FF6200") : new Color("#FF8A00");

        public static Color PressedButtonTextColor => IsLightTheme ? new Color("#FFA166") : new Color("#CC6E00");

        public static Color DisabledButtonTextColor => IsLightTheme ? new Color("#CACACA") : new Color("#666666");

        /// <summary>
        /// In the light theme this is GetImagePath() followed by "/light/back.png"; the slash is
        /// added here because the image path has no trailing one.
        /// </summary>
        public static string BackButtonIconUrl => Resources.GetImagePath() + (IsLightTheme ? "/light" : "/dark") + "/back.png";

        public static string ClearBinIconUrl => Resources.GetImagePath() + (IsLightTheme ? "/light" : "/dark") + "/clear.png";
    }
}

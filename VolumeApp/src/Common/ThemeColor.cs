/*
 * Gives the volume overlay's theme-dependent shadow, colours and slider thumb image. Every
 * property checks the platform theme id again on each read and builds a new value, so a theme
 * change shows on the next read without any event handling.
 */
using Tizen.NUI;

namespace VolumeApp.Common
{
    /// <summary>
    /// Colours and images of the current platform theme; any theme other than light gets the dark
    /// values.
    /// </summary>
    internal static class ThemeColor
    {
        private const string LightPlatformThemeId = "org.tizen.default-light-theme";

        private static bool IsLightTheme => ThemeManager.PlatformThemeId == LightPlatformThemeId;

        public static Shadow PopupBoxShadow => IsLightTheme ?
            new Shadow(8.0f, new Color(0.0f, 0.0f, 0.0f, 0.16f), new Vector2(0, 2)) :
            new Shadow(8.0f, new Color(1.0f, 1.0f, 1.0f, 0.16f), new Vector2(0, 2));

        public static Color AppBackgroundColor => IsLightTheme ? new Color("#FAFAFA") : new Color("#16131A");

        /// <summary>
        /// Picks the thumb from the images/light/ or images/dark/ subfolder, so both folders need a
        /// slider_thumb.png.
        /// </summary>
        public static string SliderThumbURL => Resources.GetImagePath() + (IsLightTheme ? "light" : "dark") + "/slider_thumb.png";

        public static Color AlertDialogTextLabelColor => IsLightTheme ? new Color("#090E21") : new Color("#FDFDFD");

        public static Color CancelTextColor => IsLightTheme ? new Color("#FF6200") : new Color("#FF8A00");

        /// <summary>
        /// The border line uses the same colour as the cancel text in both themes.
        /// </summary>
        public static Color BorderLineColor => IsLightTheme ? new Color("#FF6200") : new Color("#FF8A00");

        public static Color IncreaseTextLabelColor => IsLightTheme ? new Color("#FDFDFD") : new Color("#16131A");
    }
}

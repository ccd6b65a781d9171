using Tizen.NUI;

namespace Apps.Common
{
    /// <summary>
    /// Sizes, colours and icons of the Apps application. The theme-dependent getters read the
    /// platform theme on each access, so callers read them again on a theme change.
    /// </summary>
    static class AppConstants
    {
        public const string LightPlatformThemeId = "org.tizen.default-light-theme";

        public static Size2D CrossButtonSize => new Size2D(40, 40);
        public static Size2D PopupButtonSize => new Size2D(252, 48);
        public static Size2D CheckboxSize => new Size2D(40, 40);

        public static Extents HeaderPadding => new Extents(24, 24, 16, 16);
        public static Extents HeaderMargin => new Extents(0, 0, 0, 8);

        /// <summary>Normal width, weight and slant for the header text.</summary>
        public static PropertyMap AllNormalFontStyle => new PropertyMap()
            .Add("width", new PropertyValue("normal"))
            .Add("weight", new PropertyValue("normal"))
            .Add("slant", new PropertyValue("normal"));

        public static Color AppsTextColor => IsLightTheme ?
            new Color("#090E21") :
            new Color("#FDFDFD");
        public static Color AppsBackgroundColor => IsLightTheme ?
            new Color("#FAFAFA") :
            new Color("#16131A");
        public static Color FillButtonColor => IsLightTheme ?
            new Color("#FF6200") :
            new Color("#FF8A00");
        public static Color FillButtonTextColor => IsLightTheme ?
            new Color("#FDFDFD") :
            new Color("#16131A");
        public static Color BorderBackgroundColor => IsLightTheme ?
            new Color("#FAFAFA") :
            new Color("#16131A");

        public static string PressedDeleteIconURL => Resources.GetCurrentThemePath() + "/delete_pressed.png";
        public static string NormalDeleteIconURL => Resources.GetCurrentThemePath() + "/delete_normal.png";
        public static string DisabledSelectedCheckboxURL => Resources.GetCurrentThemePath() + "/checkbox_selected.png";
        public static string DisabledCheckboxURL => Resources.GetCurrentThemePath() + "/checkbox.png";

        /// <summary>
        /// Only the light theme id counts as light; any other id selects the dark values.
        /// </summary>
        public static bool IsLightTheme => ThemeManager.PlatformThemeId == LightPlatformThemeId;
    }
}

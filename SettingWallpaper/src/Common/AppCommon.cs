using Tizen.NUI;

namespace SettingWallpaper.Common
{
    /// <summary>
    /// Sizes, margins, paddings, radii, shadows and ratios of the page's views
    /// </summary>
    internal static class AppCommon
    {
        public static readonly Vector4 viewCornerRadius = new Vector4(24, 24, 24, 24);
        public static readonly Vector4 itemCornerRadius = new Vector4(12, 12, 12, 12);

        public static readonly Extents viewPadding = new Extents(32, 32, 24, 24);
        public static readonly Extents titleMargin = new Extents(0, 0, 0, 16);
        public static readonly Extents backButtonMargin = new Extents(16, 16, 0, 0);
        public static readonly Extents customAlbumTitlePadding = new Extents(16, 0, 0, 0);
        public static readonly Extents itemPadding = new Extents(8, 8, 8, 8);
        public static readonly Extents bottomViewMargin = new Extents(0, 0, 0, 40);
        public static readonly Extents saveButtonMargin = new Extents(0, 32, 0, 0);

        public const int customItemHeight = 64;
        public const int imageItemWidth = 156;
        public const int imageItemHeight = 96;
        public const int bottomViewHeight = 120;
        public const int wallpaperListViewHeight = 96;

        /// <summary>
        /// Width a strip icon takes: the thumbnail and the cell padding after it
        /// </summary>
        public const int wallpaperListViewIconWidth = 156;

        public static readonly Size2D buttonSize = new Size2D(48, 48);
        public static readonly Size2D thumbnailSize = new Size2D(140, 80);
        public static readonly Size2D bottomViewItemsCellPadding = new Size2D(16, 0);

        public static readonly Shadow itemLightBoxShadow = new Shadow(8, new Color(0, 0, 0, 0.16f), new Vector2(0, 2));
        public static readonly Shadow itemDarkBoxShadow = new Shadow(8, new Color(1, 1, 1, 0.16f), new Vector2(0, 2));

        public const float centerTextPixelSize = 32;

        /// <summary>
        /// Part of the window's width the bottom strip takes
        /// </summary>
        public const float bottomViewWidthRatio = 0.6f;

        /// <summary>
        /// Width of the strip left free beside its buttons
        /// </summary>
        public const int bottomViewPadding = 48;
    }
}

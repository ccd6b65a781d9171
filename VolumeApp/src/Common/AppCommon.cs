/*
 * Holds the volume overlay's layout measures. Each one goes through SpToPx once, when the static
 * fields are first initialized, and is then read as a fixed pixel value.
 */
using Tizen.NUI;

namespace VolumeApp.Common
{
    /// <summary>
    /// Sizes, paddings and ratios of the volume overlay.
    /// </summary>
    internal static class AppCommon
    {
        public static int mainViewWidth = 88.SpToPx();
        public static int sliderWidth = 48.SpToPx();
        public static Extents mainViewPadding = new Extents(0, 0, 24, 16).SpToPx();
        public static Extents volumeIconMargin = new Extents(0, 0, 16, 0).SpToPx();
        public static float mainViewCornerRadius = 24.SpToPx();
        public static float sliderCornerRadius = 24.SpToPx();
        public static float buttonCornerRadius = 24.SpToPx();
        public static Size2D iconSize = new Size2D(40, 40).SpToPx();
        public static Size2D buttonSize = new Size2D(252, 48).SpToPx();
        public static Size sliderThumbSizeNormal = new Size(24, 24).SpToPx();
        public static Size sliderThumbSizePressed = new Size(32, 32).SpToPx();
        /// <summary>
        /// These two are plain ratios with no SpToPx conversion. Portrait uses twice the landscape
        /// share.
        /// </summary>
        public static float sliderPaddingRatioPortrait = 0.04f;
        public static float sliderPaddingRatioLandscape = 0.02f;
        public static float borderLineWidth = 2.0f.SpToPx();
        public static float textLabelPixelSize = 24.0f.SpToPx();
    }
}

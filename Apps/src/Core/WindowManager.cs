using Tizen.NUI;
using Tizen.System;

namespace Apps.Core
{
    /// <summary>
    /// Gives the main window its size and place for the display and its orientation.
    /// </summary>
    internal static class WindowManager
    {
        /// <summary>The border's bottom view (48) and border line (4) below the window content.</summary>
        private const int BorderHeight = 52;

        /// <summary>
        /// Sizes the main window to half of the display in each direction, less the border height,
        /// and centres it. The screen size is that of the natural orientation, so its sides are
        /// swapped in portrait.
        /// </summary>
        public static void UpdateWindowPositionSize()
        {
            Window window = NUIApplication.GetDefaultWindow();
            Information.TryGetValue("http://tizen.org/feature/screen.width", out int screenWidth);
            Information.TryGetValue("http://tizen.org/feature/screen.height", out int screenHeight);

            var orientation = window.GetCurrentOrientation();
            bool isPortrait = orientation == Window.WindowOrientation.Portrait || orientation == Window.WindowOrientation.PortraitInverse;
            int displayWidth = isPortrait ? screenHeight : screenWidth;
            int displayHeight = isPortrait ? screenWidth : screenHeight;

            int width = displayWidth / 2;
            int height = displayHeight / 2 - BorderHeight.SpToPx();
            window.WindowSize = new Size2D(width, height);
            window.WindowPosition = new Position2D((displayWidth - width) / 2, (displayHeight - height) / 2);
            Tizen.Log.Info("AppsApplication", $"Window {width}x{height} at {window.WindowPosition.X},{window.WindowPosition.Y}");
        }
    }
}

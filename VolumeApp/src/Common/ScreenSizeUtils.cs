using Tizen.NUI;

namespace VolumeApp.Common
{
    /// <summary>
    /// The screen as the window sees it now; read again after every rotation.
    /// </summary>
    internal static class ScreenSizeUtils
    {
        public static int Width => Window.Instance.WindowSize.Width;

        public static int Height => Window.Instance.WindowSize.Height;

        public static bool IsPortrait => Height > Width;
    }
}

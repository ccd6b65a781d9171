using Tizen.NUI;

namespace MusicPlayer.Common
{
    /// <summary>
    /// Facts about the display the views are laid out for.
    /// </summary>
    internal static class DeviceInfo
    {
        /// <summary>
        /// True while the window is higher than it is wide.
        /// </summary>
        public static bool IsPortrait => Window.Instance.Size.Width < Window.Instance.Size.Height;
    }
}

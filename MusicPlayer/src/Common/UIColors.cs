using Tizen.NUI;

namespace MusicPlayer.Common
{
    /// <summary>
    /// Colours the views share.
    /// </summary>
    internal static class UIColors
    {
        /// <summary>
        /// The line between two list items.
        /// </summary>
        public static readonly Color ItemSeperator = new Color(0.75f, 0.79f, 0.82f, 1.0f);
    }
}

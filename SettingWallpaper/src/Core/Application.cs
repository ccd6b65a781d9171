namespace SettingWallpaper.Core
{
    /// <summary>
    /// What the whole page shares
    /// </summary>
    internal static class Application
    {
        /// <summary>
        /// Tag of every log message of the page
        /// </summary>
        public const string LogTag = "SettingWallpaper";
    }
}

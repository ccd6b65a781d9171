namespace MusicPlayer.Common
{
    /// <summary>
    /// Values shared by the whole app.
    /// </summary>
    internal static class AppConstants
    {
        /// <summary>
        /// Tag of the app's log messages.
        /// </summary>
        public const string LogTag = "MUSIC_PLAYER";
    }
}

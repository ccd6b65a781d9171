using MusicPlayer.TextResources;
using Tizen.Applications;

namespace MusicPlayer.Common
{
    /// <summary>
    /// Paths of the app's resource files, and the texts the code compares with.
    /// </summary>
    internal static class Resources
    {
        public static string GetResourcePath() => Application.Current.DirectoryInfo.Resource;

        /// <summary>
        /// The folder of the lottie files, ending in "/".
        /// </summary>
        public static string GetLottiePath() => GetResourcePath() + "lottie/";

        public static string GetImagePath() => GetResourcePath() + "images/";

        /// <summary>
        /// Art shown for tracks, albums and playlists that have none.
        /// </summary>
        public static string DefaultAlbumArt => GetImagePath() + "default_album_art.png";

        /// <summary>
        /// The translated name shown for an empty artist or album name.
        /// </summary>
        public static string IDS_UNKNOWN => Strings.ResourceManager.GetString("IDS_UNKNOWN");
    }
}

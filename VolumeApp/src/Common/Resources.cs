/*
 * Builds the volume overlay's image paths under the app's resource folder. Each property rebuilds
 * its path on every read through Application.Current, so the app must be running.
 */
using Tizen.Applications;

namespace VolumeApp.Common
{
    /// <summary>
    /// Image paths of the volume overlay.
    /// </summary>
    internal static class Resources
    {
        public static string GetImagePath() => Application.Current.DirectoryInfo.Resource + "images/";

        public static string MuteIconPath => GetImagePath() + "mute.png";

        public static string Volume1_33IconPath => GetImagePath() + "volume_1_33.png";

        public static string Volume34_66IconPath => GetImagePath() + "volume_34_66.png";

        public static string Volume67_100IconPath => GetImagePath() + "volume_67_100.png";
    }
}

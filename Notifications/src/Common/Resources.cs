using Tizen.Applications;

namespace Notifications.Common
{
    /// <summary>
    /// Where the app's images are.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The image folder, without a trailing slash.</summary>
        public static string GetImagePath() => Application.Current.DirectoryInfo.Resource + "images";
    }
}

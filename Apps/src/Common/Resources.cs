using Tizen.Applications;

namespace Apps.Common
{
    /// <summary>
    /// A class to wrap the resource paths of the Apps application.
    /// </summary>
    static class Resources
    {
        /// <summary>
        /// A method to get Apps's Image path
        /// </summary>
        /// <returns>The image folder with no trailing slash; callers add "/name.png".</returns>
        public static string GetImagePath()
        {
            return Application.Current.DirectoryInfo.Resource + "images";
        }

        /// <summary>
        /// A method to get current theme Apps's Image path
        /// </summary>
        /// <returns>The light or dark image folder with no trailing slash.</returns>
        public static string GetCurrentThemePath()
        {
            return GetImagePath() + (AppConstants.IsLightTheme ? "/light" : "/dark");
        }
    }
}

using System.Linq;
using Tizen.NUI;
using Tizen.System;

namespace SettingWallpaper.Common
{
    /// <summary>
    /// Where the page's themes and images are, and where it writes the wallpaper it saves
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The page's resource folder, ending in "/"; set when the page is created
        /// </summary>
        public static string ResourcePath { get; set; } = "";

        /// <summary>
        /// Folder of light.xaml and dark.xaml, ending in "/"
        /// </summary>
        public static string GetThemePath()
        {
            return ResourcePath + "themes/";
        }

        /// <summary>
        /// Folder of the images of the platform theme now in use, ending in "/"
        /// </summary>
        public static string GetCurrentThemePath()
        {
            bool dark = ThemeManager.PlatformThemeId == "org.tizen.default-dark-theme";
            return ResourcePath + (dark ? "images/dark/" : "images/light/");
        }

        /// <summary>
        /// Folder of the built-in wallpapers, ending in "/"
        /// </summary>
        public static string GetWallpaperPath()
        {
            return ResourcePath + "wallpapers/";
        }

        /// <summary>
        /// The images folder of the internal storage, with no "/" at the end
        /// </summary>
        public static string GetImageDirectory()
        {
            Storage storage = StorageManager.Storages.First(s => s.StorageType == StorageArea.Internal);
            return storage.GetAbsolutePath(DirectoryType.Images).TrimEnd('/');
        }
    }
}

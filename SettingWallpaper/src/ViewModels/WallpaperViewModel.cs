using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.System;
using SettingWallpaper.Common;
using SettingWallpaper.Models;

namespace SettingWallpaper.ViewModels
{
    /// <summary>
    /// The wallpaper page: the strip of built-in and picked wallpapers, shown as many at a time as
    /// the strip holds, the previewed wallpaper, and Save, which makes it the home screen wallpaper
    /// </summary>
    internal class WallpaperViewModel : PropertyNotifier
    {
        private const string CustomWallpaperName = "custom_wallpaper.jpg";

        private readonly List<ImageDataModel> wallpapers = new List<ImageDataModel>();
        private ImageDataModel previewedWallpaper;
        private int maxWallpapers = 1;
        private int firstIndex;

        private IEnumerable wallpaperListSource;
        private bool isPreviousImageAvailable;
        private bool isNextImageAvailable;

        public event Action FolderClicked;
        public event Action<string> WallpaperChanged;

        public WallpaperViewModel()
        {
            // The built-in wallpapers come first, in file name order
            string wallpaperPath = Resources.GetWallpaperPath();
            if (Directory.Exists(wallpaperPath))
            {
                foreach (string file in Directory.GetFiles(wallpaperPath).OrderBy(f => f, StringComparer.Ordinal))
                {
                    wallpapers.Add(new ImageDataModel(file, Path.GetFileName(file), file, false));
                }
            }

            PreviousButtonCommand = new Command(() => ShowPageOf(firstIndex - maxWallpapers));
            NextButtonCommand = new Command(() => ShowPageOf(firstIndex + maxWallpapers));
            AlbumFolderCommand = new Command(() => FolderClicked?.Invoke());
            SetWallpaperCommand = new Command(SetWallpaper);
            UpdateMaxWallpapers();
        }

        /// <summary>
        /// The wallpapers of the page shown, a new list each time
        /// </summary>
        public IEnumerable WallpaperListSource
        {
            get => wallpaperListSource;
            set => SetProperty(ref wallpaperListSource, value, "WallpaperListSource");
        }

        public bool IsPreviousImageAvailable
        {
            get => isPreviousImageAvailable;
            set => SetProperty(ref isPreviousImageAvailable, value, "IsPreviousImageAvailable");
        }

        public bool IsNextImageAvailable
        {
            get => isNextImageAvailable;
            set => SetProperty(ref isNextImageAvailable, value, "IsNextImageAvailable");
        }

        public ICommand PreviousButtonCommand { get; }

        public ICommand NextButtonCommand { get; }

        public ICommand AlbumFolderCommand { get; }

        public ICommand SetWallpaperCommand { get; }

        /// <summary>
        /// Counts the icons the strip holds at the window's size, with WallpaperView's formula: the
        /// strip's width less the previous and next buttons, the album folder and the padding,
        /// divided by the width of an icon
        /// </summary>
        public void UpdateMaxWallpapers()
        {
            float bottomViewWidth = (int)(Window.Instance.Size.Width * AppCommon.bottomViewWidthRatio);
            float albumFolderWidth = ThemeManager.GetStyle("AlbumFolder")?.Size?.Width ?? 0;
            float maxWallpapersWidth = bottomViewWidth - (2f * AppCommon.buttonSize.Width) - albumFolderWidth - AppCommon.bottomViewPadding;
            maxWallpapers = Math.Max(1, (int)maxWallpapersWidth / AppCommon.wallpaperListViewIconWidth);
            Tizen.Log.Info(Core.Application.LogTag, "maxWallpapers: " + maxWallpapers);
            ShowPageOf(firstIndex);
        }

        /// <summary>
        /// Drops the picked images whose file is gone and shows the strip again
        /// </summary>
        public void UpdateWallpapers()
        {
            wallpapers.RemoveAll(wallpaper => wallpaper.IsCustomImage && !File.Exists(wallpaper.ImageUrl));
            ShowPageOf(firstIndex);
        }

        /// <summary>
        /// Adds an image picked in an album to the end of the strip (once), shows its page and
        /// previews it
        /// </summary>
        public void AddSelectedImage(string path, string thumbnailPath, string id, bool isCustomImage)
        {
            ImageDataModel image = wallpapers.Find(wallpaper => wallpaper.Id == id);
            if (image == null)
            {
                image = new ImageDataModel(path, id, thumbnailPath, isCustomImage);
                wallpapers.Add(image);
            }
            ShowPageOf(wallpapers.IndexOf(image));
            Preview(image);
        }

        /// <summary>
        /// Shows the page that holds the wallpaper at the index
        /// </summary>
        private void ShowPageOf(int index)
        {
            index = Math.Max(0, Math.Min(index, wallpapers.Count - 1));
            firstIndex = index - (index % maxWallpapers);

            var page = new List<object>();
            foreach (ImageDataModel wallpaper in wallpapers.Skip(firstIndex).Take(maxWallpapers))
            {
                page.Add(new WallpaperItemViewModel(wallpaper, Preview));
            }
            WallpaperListSource = page;
            IsPreviousImageAvailable = firstIndex > 0;
            IsNextImageAvailable = firstIndex + maxWallpapers < wallpapers.Count;
        }

        private void Preview(ImageDataModel image)
        {
            previewedWallpaper = image;
            WallpaperChanged?.Invoke(image.ImageUrl);
        }

        /// <summary>
        /// Makes the previewed wallpaper the home screen wallpaper. A picked image is copied first,
        /// so the wallpaper stays when its album changes.
        /// </summary>
        private void SetWallpaper()
        {
            if (previewedWallpaper == null)
            {
                return;
            }

            string path = previewedWallpaper.ImageUrl;
            if (previewedWallpaper.IsCustomImage)
            {
                path = Resources.GetImageDirectory() + "/" + CustomWallpaperName;
                try
                {
                    Directory.CreateDirectory(Resources.GetImageDirectory());
                    File.Copy(previewedWallpaper.ImageUrl, path, true);
                }
                catch (IOException e)
                {
                    Tizen.Log.Error(Core.Application.LogTag, "Wallpaper not copied: " + e.Message);
                    return;
                }
            }

            SystemSettings.WallpaperHomeScreen = path;
            WallpaperChanged?.Invoke(path);
        }
    }
}

using System;
using System.Windows.Input;
using Tizen.NUI.Binding;
using SettingWallpaper.Models;

namespace SettingWallpaper.ViewModels
{
    /// <summary>
    /// One wallpaper of the strip: its thumbnail, and the command that previews it
    /// </summary>
    internal class WallpaperItemViewModel
    {
        public WallpaperItemViewModel(ImageDataModel image, Action<ImageDataModel> select)
        {
            Image = image;
            WallpaperSelectCommand = new Command(() => select(image));
        }

        public ImageDataModel Image { get; }

        public string ThumbnailUrl => Image.ThumbnailUrl;

        public ICommand WallpaperSelectCommand { get; }
    }
}

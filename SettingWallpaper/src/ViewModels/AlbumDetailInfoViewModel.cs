/*
 * Builds an observable collection of image models for one album from the media items
 * AlbumDataProvider returns for its id. Each item's path, id and thumbnail path go into an
 * ImageDataModel flagged true, except the saved custom_wallpaper.jpg in the image directory, which
 * is skipped.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tizen.Content.MediaContent;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen.System;
using SettingWallpaper.Common;
using SettingWallpaper.Models;

namespace SettingWallpaper.ViewModels
{
    internal class AlbumDetailInfoViewModel : ObservableCollection<ImageDataModel>
    {
        public AlbumDetailInfoViewModel(string albumId)
        {
            CreateData(albumId);
        }

        private void CreateData(string albumId)
        {
            List<MediaInfo> imagesList = AlbumDataProvider.GetAlbumItemsList(albumId);

            // A null list from the provider leaves the collection empty rather than throwing.
            if (imagesList != null)
            {
                foreach (MediaInfo mediaItem in imagesList)
                {
                    // Remove images previously set as wallpapers
                    if (mediaItem.Path == Resources.GetImageDirectory() + "/custom_wallpaper.jpg")
                    {
                        continue;
                    }

                    Add(new ImageDataModel(mediaItem.Path, mediaItem.Id, mediaItem.ThumbnailPath, true));
                }
            }
        }
    }
}

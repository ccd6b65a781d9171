using System.Collections.Generic;
using Tizen.Content.MediaContent;
using SettingWallpaper.MediaContent;

namespace SettingWallpaper.Models
{
    /// <summary>
    /// Reads the albums (media folders holding images) and their images from the media database
    /// </summary>
    internal static class AlbumDataProvider
    {
        /// <summary>
        /// The media folders that hold at least one image other than the saved wallpaper copy
        /// </summary>
        public static List<Folder> AlbumList
        {
            get
            {
                var albums = new List<Folder>();
                var folderCommand = new FolderCommand(AlbumContent.Instance.Database);
                using (MediaDataReader<Folder> reader = folderCommand.Select())
                {
                    while (reader.Read())
                    {
                        // The album's images as its page lists them (without the saved wallpaper copy)
                        if (new ViewModels.AlbumDetailInfoViewModel(reader.Current.Id).Count != 0)
                        {
                            albums.Add(reader.Current);
                        }
                    }
                }
                return albums;
            }
        }

        /// <summary>
        /// The images of one album
        /// </summary>
        public static List<MediaInfo> GetAlbumItemsList(string albumId)
        {
            var images = new List<MediaInfo>();
            var folderCommand = new FolderCommand(AlbumContent.Instance.Database);
            using (MediaDataReader<MediaInfo> reader = folderCommand.SelectMedia(albumId))
            {
                while (reader.Read())
                {
                    if (reader.Current.MediaType == MediaType.Image)
                    {
                        images.Add(reader.Current);
                    }
                }
            }
            return images;
        }

        /// <summary>
        /// The album's name, or null for an album that is gone
        /// </summary>
        public static string GetAlbumName(string albumId)
        {
            var folderCommand = new FolderCommand(AlbumContent.Instance.Database);
            return folderCommand.SelectFolder(albumId)?.Name;
        }
    }
}

/*
 * Carries the image picked in an album: its path, id, thumbnail path, and whether it came from an
 * album.
 */
using System;

namespace SettingWallpaper.Models
{
    /// <summary>
    /// The image picked in an album
    /// </summary>
    internal class ImageSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// The argument order is url, id, thumbnail, unlike AddSelectedImage, which takes the
        /// thumbnail before the id.
        /// </summary>
        public ImageSelectedEventArgs(string imageUrl, string id, string thumbnailUrl, bool isCustomImage)
        {
            Path = imageUrl;
            Id = id;
            ThumbnailPath = thumbnailUrl;
            IsCustomImage = isCustomImage;
        }

        public string Path { get; }

        public string Id { get; }

        public string ThumbnailPath { get; }

        public bool IsCustomImage { get; }
    }
}

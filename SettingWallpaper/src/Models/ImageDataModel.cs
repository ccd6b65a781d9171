namespace SettingWallpaper.Models
{
    /// <summary>
    /// One image: a built-in wallpaper or an image of an album
    /// </summary>
    internal class ImageDataModel
    {
        public ImageDataModel(string imageUrl, string id, string thumbnailUrl, bool isCustomImage)
        {
            ImageUrl = imageUrl;
            Id = id;
            ThumbnailUrl = thumbnailUrl;
            IsCustomImage = isCustomImage;
        }

        public string ImageUrl { get; }

        public string Id { get; }

        public string ThumbnailUrl { get; }

        /// <summary>
        /// True for an image picked from an album, false for a built-in wallpaper
        /// </summary>
        public bool IsCustomImage { get; }
    }
}

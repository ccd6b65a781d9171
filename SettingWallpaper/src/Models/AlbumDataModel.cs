namespace SettingWallpaper.Models
{
    /// <summary>
    /// One album (a media folder holding images) in the album list
    /// </summary>
    internal class AlbumDataModel
    {
        public AlbumDataModel(string albumName, string albumId)
        {
            AlbumName = albumName;
            AlbumId = albumId;
        }

        public string AlbumName { get; }

        public string AlbumId { get; }
    }
}

using MusicPlayer.Common;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// An album of the media database as the lists show it.
    /// </summary>
    internal class MusicAlbum : PropertyNotifier
    {
        private bool isSelected;

        public MusicAlbum()
        {
        }

        public MusicAlbum(Album album)
        {
            Id = album.Id;
            AlbumName = string.IsNullOrEmpty(album.Name) ? Resources.IDS_UNKNOWN : album.Name;
            ArtistName = string.IsNullOrEmpty(album.Artist) ? Resources.IDS_UNKNOWN : album.Artist;
            AlbumArtPath = album.AlbumArtPath ?? Resources.DefaultAlbumArt;
        }

        /// <summary>
        /// The album id of the media database.
        /// </summary>
        public int Id { get; set; }

        public string AlbumName { get; set; }

        public string ArtistName { get; set; }

        public string AlbumArtPath { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}

using MusicPlayer.Common;

namespace MusicPlayer.Models
{
    /// <summary>
    /// A playlist of the media database, with the number of its tracks.
    /// </summary>
    internal class PlaylistModel : PropertyNotifier
    {
        private bool playlistIsSelected;

        public PlaylistModel()
        {
        }

        public PlaylistModel(int id, string name, int trackCount, string thumbnailPath)
        {
            PlaylistId = id;
            PlaylistName = name;
            PlaylistTrackCount = trackCount.ToString();
            PlaylistTrackTitle = trackCount == 1 ? "IDS_TRACK" : "IDS_TRACKS";
            PlaylistThumbnailPath = thumbnailPath ?? Resources.DefaultAlbumArt;
        }

        public int PlaylistId { get; set; }

        public string PlaylistName { get; set; }

        public string PlaylistTrackCount { get; set; }

        /// <summary>
        /// Translation id of the word after the track count.
        /// </summary>
        public string PlaylistTrackTitle { get; set; }

        public string PlaylistThumbnailPath { get; set; }

        public bool PlaylistIsSelected
        {
            get => playlistIsSelected;
            set => SetProperty(ref playlistIsSelected, value);
        }
    }
}

using MusicPlayer.Common;

namespace MusicPlayer.Models
{
    /// <summary>
    /// An artist of the media database's audio, with the number of albums and tracks.
    /// </summary>
    internal class Artist : PropertyNotifier
    {
        private bool isSelected;

        public Artist()
        {
        }

        public Artist(string name, int albumCount, int trackCount, string albumArtPath)
        {
            ArtistName = string.IsNullOrEmpty(name) ? Resources.IDS_UNKNOWN : name;
            AlbumCount = albumCount.ToString();
            AlbumTitle = albumCount == 1 ? "IDS_ALBUM" : "IDS_ALBUMS";
            TrackCount = trackCount.ToString();
            TrackTitle = trackCount == 1 ? "IDS_TRACK" : "IDS_TRACKS";
            AlbumArtPath = albumArtPath ?? Resources.DefaultAlbumArt;
        }

        /// <summary>
        /// The name, or the translated "Unknown" for the tracks without one.
        /// </summary>
        public string ArtistName { get; set; }

        public string AlbumCount { get; set; }

        /// <summary>
        /// Translation id of the word after the album count.
        /// </summary>
        public string AlbumTitle { get; set; }

        public string TrackCount { get; set; }

        /// <summary>
        /// Translation id of the word after the track count.
        /// </summary>
        public string TrackTitle { get; set; }

        public string AlbumArtPath { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}

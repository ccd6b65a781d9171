using MusicPlayer.Common;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// One audio item of the media database as the lists show it.
    /// </summary>
    internal class Track : PropertyNotifier
    {
        private bool isSelected;

        public Track()
        {
        }

        public Track(AudioInfo info)
        {
            Id = info.Id;
            TrackTitle = info.Title;
            ArtistName = string.IsNullOrEmpty(info.Artist) ? Resources.IDS_UNKNOWN : info.Artist;
            AlbumName = string.IsNullOrEmpty(info.Album) ? Resources.IDS_UNKNOWN : info.Album;
            ThumbnailPath = info.ThumbnailPath ?? Resources.DefaultAlbumArt;
            FilePath = info.Path;
        }

        /// <summary>
        /// The media id.
        /// </summary>
        public string Id { get; set; }

        public string TrackTitle { get; set; }

        public string ArtistName { get; set; }

        public string AlbumName { get; set; }

        public string ThumbnailPath { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Ticked in a select view.
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}

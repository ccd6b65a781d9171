/*
 * Reads one audio item from the media database by its media id and turns its fields into display
 * texts: an empty artist or album becomes the unknown text, the duration becomes minutes:seconds
 * and the size kilobytes.
 */
using System.Globalization;
using MusicPlayer.Common;
using MusicPlayer.Models;

namespace MusicPlayer.ViewModels
{
    /// <summary>
    /// The details of one track of the media database: title, artist, album, length, format, size
    /// and location.
    /// </summary>
    internal class TrackDetailViewModel
    {
        public TrackDetailViewModel(string mediaId)
        {
            var info = TrackDataProvider.GetTrack(mediaId);
            // When no audio item has this id, the error is logged and every property stays null.
            if (info == null)
            {
                Tizen.Log.Error(AppConstants.LogTag, "No track with id " + mediaId);
                return;
            }
            TrackTitle = info.Title;
            ArtistName = string.IsNullOrEmpty(info.Artist) ? Resources.IDS_UNKNOWN : info.Artist;
            AlbumName = string.IsNullOrEmpty(info.Album) ? Resources.IDS_UNKNOWN : info.Album;
            // For example, 203500 ms gives 203 seconds, shown as 03:23.
            int seconds = info.Duration / 1000;
            Length = $"{seconds / 60:00}:{seconds % 60:00}";
            Format = info.MimeType;
            // For example, 1536 bytes show as 1.5 KB.
            Size = (info.FileSize / 1024.0).ToString("0.#", CultureInfo.InvariantCulture) + " KB";
            Location = info.Path;
        }

        public string TrackTitle { get; }

        public string ArtistName { get; }

        public string AlbumName { get; }

        public string Length { get; }

        public string Format { get; }

        public string Size { get; }

        public string Location { get; }
    }
}

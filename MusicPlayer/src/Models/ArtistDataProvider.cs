using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The artists of the media database's audio items and their tracks.
    /// </summary>
    internal static class ArtistDataProvider
    {
        /// <summary>
        /// One artist per artist name, by name; the tracks without one form the "Unknown" artist.
        /// </summary>
        public static List<Artist> GetArtistList()
        {
            return TrackDataProvider.GetTrackList()
                .GroupBy(a => a.Artist ?? string.Empty)
                .OrderBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase)
                .Select(g => new Artist(g.Key, g.Select(a => a.Album).Distinct().Count(), g.Count(), g.Select(a => a.ThumbnailPath).FirstOrDefault(t => t != null)))
                .ToList();
        }

        /// <summary>
        /// The tracks whose artist is the name (an empty name: the tracks without one).
        /// </summary>
        public static List<AudioInfo> GetArtistTrackList(string artistName)
        {
            return TrackDataProvider.GetTrackList().Where(a => (a.Artist ?? string.Empty) == artistName).ToList();
        }
    }
}

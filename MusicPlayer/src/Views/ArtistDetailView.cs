using System.Collections.Generic;
using MusicPlayer.Common;
using MusicPlayer.Models;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Views
{
    /// <summary>
    /// An artist's page: the artist's tracks.
    /// </summary>
    internal class ArtistDetailView : TrackListSubContentView
    {
        private readonly string artistName;

        public ArtistDetailView(Artist artist) : base(artist.ArtistName)
        {
            // The "Unknown" artist stands for the tracks without an artist name.
            artistName = artist.ArtistName == Resources.IDS_UNKNOWN ? string.Empty : artist.ArtistName;
            Reload();
        }

        protected override IEnumerable<AudioInfo> LoadTracks() => ArtistDataProvider.GetArtistTrackList(artistName);
    }
}

/*
 * Lists one album's tracks under the album's name; LoadTracks asks the album data provider for the
 * tracks of the album id kept from the constructor.
 */
using System.Collections.Generic;
using MusicPlayer.Models;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Views
{
    /// <summary>
    /// An album's page: its tracks.
    /// </summary>
    internal class AlbumDetailView : TrackListSubContentView
    {
        private readonly int albumId;

        public AlbumDetailView(MusicAlbum album) : base(album.AlbumName)
        {
            albumId = album.Id;
            Reload();
        }

        protected override IEnumerable<AudioInfo> LoadTracks() => AlbumDataProvider.GetAlbumTrackList(albumId);
    }
}

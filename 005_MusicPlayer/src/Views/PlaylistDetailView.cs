using System.Collections.Generic;
using MusicPlayer.Models;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Views
{
    /// <summary>
    /// A playlist's page: its tracks in the order they were added.
    /// </summary>
    internal class PlaylistDetailView : TrackListSubContentView
    {
        private readonly int playlistId;

        public PlaylistDetailView(PlaylistModel playlist) : base(playlist.PlaylistName)
        {
            playlistId = playlist.PlaylistId;
            Reload();
        }

        protected override IEnumerable<AudioInfo> LoadTracks() => PlaylistManager.Instance.GetPlaylistTracks(playlistId);
    }
}

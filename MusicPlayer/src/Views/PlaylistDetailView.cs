/*
 * Lists one playlist's tracks, read through the playlist manager by the id taken from the model,
 * and fills the more-menu with operations that open add and remove views for that playlist.
 */
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Models;
using Tizen.Content.MediaContent;
using Tizen.NUI.Components;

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
            // Called only after playlistId is set, because LoadTracks reads it; the base
            // constructor has already run by this point.
            Reload();
        }

        /// <summary>
        /// Add tracks (those not in the playlist) and, while it has tracks, Remove.
        /// </summary>
        public override void UpdateSubContentMoreButtonItems(Menu moreMenu)
        {
            var items = new List<MenuItem>
            {
                LibraryContentView<Track>.CreateMenuItem(OperationViewType.AddToCurrentPlaylist, () =>
                {
                    // Built when the item is picked, so candidates are all tracks whose id is not
                    // in the playlist at that moment.
                    var members = trackList.Select(t => t.Id).ToHashSet();
                    var others = TrackDataProvider.GetTrackList().Where(a => !members.Contains(a.Id)).Select(a => new Track(a));
                    OnOperationViewAdd(new OperationViewAddEventArgs(OperationViewType.AddToCurrentPlaylist, new ListViewModel<Track>(others), playlistId));
                }),
            };
            // An empty playlist gets only the add item, since there is nothing to remove.
            if (trackList.Count > 0)
            {
                items.Add(LibraryContentView<Track>.CreateMenuItem(OperationViewType.RemoveFromCurrentPlaylist, () =>
                    OnOperationViewAdd(new OperationViewAddEventArgs(OperationViewType.RemoveFromCurrentPlaylist, trackList, playlistId))));
            }
            // Replaces whatever items the menu held before.
            moreMenu.Items = items;
        }

        protected override IEnumerable<AudioInfo> LoadTracks() => PlaylistManager.Instance.GetPlaylistTracks(playlistId);
    }
}

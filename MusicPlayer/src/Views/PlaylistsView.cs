/*
 * Lists the playlists from the playlist manager in the shared library view, where deletion is the
 * only operation offered and picking a playlist opens a page of its tracks.
 */
using System.Collections.Generic;
using MusicPlayer.Common;
using MusicPlayer.Models;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The playlists tab, with each playlist's track count; a tapped playlist opens its page.
    /// </summary>
    internal class PlaylistsView : LibraryContentView<PlaylistModel>
    {
        public PlaylistsView() : base(DetailItemTemplate(nameof(PlaylistModel.PlaylistThumbnailPath), nameof(PlaylistModel.PlaylistName),
            (nameof(PlaylistModel.PlaylistTrackCount), false), (nameof(PlaylistModel.PlaylistTrackTitle), true)))
        {
            ResetViewModel();
        }

        protected override OperationViewType[] Operations => new[] { OperationViewType.Delete };

        protected override IEnumerable<PlaylistModel> LoadItems() => PlaylistManager.Instance.GetPlaylists();

        /// <summary>
        /// One gives the singular title; every other count, zero included, gives the plural.
        /// </summary>
        protected override string CountTitle(int count) => count == 1 ? "IDS_PLAYLIST" : "IDS_PLAYLISTS";

        protected override void OnItemSelected(PlaylistModel item) => OpenPage(new PlaylistDetailView(item));
    }
}

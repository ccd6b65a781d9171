using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Models;
using Tizen.Applications;

namespace MusicPlayer.ViewModels
{
    /// <summary>
    /// A select view's list and count, and the operations on the ticked items: share, add to a
    /// playlist, add to or remove from the open playlist.
    /// </summary>
    internal class SelectorViewModel<T> : PropertyNotifier
    {
        private const string SharePathKey = "http://tizen.org/appcontrol/data/path";
        private readonly int playlistId;
        private string selectedCount = "0";

        /// <summary>
        /// Offers the list's items; playlistId is the open playlist the tracks are added to or
        /// removed from.
        /// </summary>
        public SelectorViewModel(ListViewModel<T> listViewModel, int playlistId = -1)
        {
            ListViewModel = listViewModel;
            this.playlistId = playlistId;
        }

        public ListViewModel<T> ListViewModel { get; }

        /// <summary>
        /// The number of ticked rows, as the header shows it.
        /// </summary>
        public string SelectedCount
        {
            get => selectedCount;
            set => SetProperty(ref selectedCount, value);
        }

        /// <summary>
        /// Translation id of the word after the count.
        /// </summary>
        public string SelectedTitle => "IDS_SELECTED";

        public int TotalCount => ListViewModel.Count;

        /// <summary>
        /// Sends a share request with the tracks' files; returns how many were shared.
        /// </summary>
        public int ShareMediaList(List<string> trackIds)
        {
            var paths = trackIds.Distinct().Select(TrackDataProvider.GetTrack).Where(t => t != null).Select(t => t.Path).ToList();
            if (paths.Count == 0)
            {
                return 0;
            }
            var request = new AppControl
            {
                Operation = paths.Count == 1 ? AppControlOperations.Share : AppControlOperations.MultiShare,
                Mime = "audio/*",
            };
            request.ExtraData.Add(SharePathKey, paths);
            AppControl.SendLaunchRequest(request);
            return paths.Count;
        }

        public PlaylistSelectorViewModel GetPlaylistSelectorViewModel(List<string> trackIds) => new PlaylistSelectorViewModel(trackIds);

        public bool AddMediaToPlaylist(List<string> trackIds) => PlaylistManager.Instance.AddTracks(playlistId, trackIds);

        public bool RemoveMediaFromPlaylist(List<string> trackIds) => PlaylistManager.Instance.RemoveTracks(playlistId, trackIds);
    }
}

using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Models;
using MusicPlayer.TextResources;

namespace MusicPlayer.ViewModels
{
    /// <summary>
    /// The playlists the ticked tracks can be added to, and a new playlist for them.
    /// </summary>
    internal class PlaylistSelectorViewModel : PropertyNotifier
    {
        private readonly List<string> trackIds;
        private object playlistSelectedItem;

        public PlaylistSelectorViewModel(List<string> trackIds)
        {
            this.trackIds = trackIds.Distinct().ToList();
            ListViewModel = new ListViewModel<PlaylistModel>(PlaylistManager.Instance.GetPlaylists());
            string word = Strings.ResourceManager.GetString("IDS_PLAYLIST");
            int number = 1;
            while (ListViewModel.Any(p => p.PlaylistName == word + " " + number))
            {
                number++;
            }
            NewPlayListName = word + " " + number;
        }

        public ListViewModel<PlaylistModel> ListViewModel { get; }

        /// <summary>
        /// A new playlist can take the ticked tracks.
        /// </summary>
        public bool CanCreatePlaylist => trackIds.Count <= PlaylistManager.MaxMemberCount;

        /// <summary>
        /// The playlist picked (or just created) for the tracks.
        /// </summary>
        public object PlaylistSelectedItem
        {
            get => playlistSelectedItem;
            set => SetProperty(ref playlistSelectedItem, value);
        }

        /// <summary>
        /// The first "Playlist N" name not in use.
        /// </summary>
        public string NewPlayListName { get; }

        public PlaylistMemberAddStatus AddTracksToPlaylist(object item)
        {
            if (!(item is PlaylistModel playlist))
            {
                return PlaylistMemberAddStatus.Failed;
            }
            var members = PlaylistManager.Instance.GetPlaylistTracks(playlist.PlaylistId).Select(t => t.Id);
            if (members.Union(trackIds).Count() > PlaylistManager.MaxMemberCount)
            {
                return PlaylistMemberAddStatus.MemberCountExceeded;
            }
            return PlaylistManager.Instance.AddTracks(playlist.PlaylistId, trackIds) ? PlaylistMemberAddStatus.Added : PlaylistMemberAddStatus.Failed;
        }

        /// <summary>
        /// Makes the playlist and picks it, so the tracks are added; false for a name in use.
        /// </summary>
        public bool CreatePlaylist(string name)
        {
            var playlist = PlaylistManager.Instance.CreatePlaylist(name);
            if (playlist == null)
            {
                return false;
            }
            ListViewModel.Add(playlist);
            PlaylistSelectedItem = playlist;
            return true;
        }
    }
}

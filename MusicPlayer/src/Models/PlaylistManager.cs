using System.Collections.Generic;
using System.Linq;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The playlists of the media database.
    /// </summary>
    internal class PlaylistManager
    {
        /// <summary>
        /// The most tracks a playlist holds.
        /// </summary>
        public const int MaxMemberCount = 1000;

        private static readonly PlaylistManager instance = new PlaylistManager();

        private PlaylistManager()
        {
        }

        public static PlaylistManager Instance => instance;

        private static PlaylistCommand Command => new PlaylistCommand(MediaDatabaseProvider.Database);

        /// <summary>
        /// Every playlist, in the order they were made.
        /// </summary>
        public List<PlaylistModel> GetPlaylists()
        {
            var list = new List<PlaylistModel>();
            using (var reader = Command.Select())
            {
                while (reader.Read())
                {
                    list.Add(ToModel(reader.Current));
                }
            }
            return list;
        }

        public List<AudioInfo> GetPlaylistTracks(int playlistId)
        {
            var list = new List<AudioInfo>();
            using (var reader = Command.SelectMember(playlistId))
            {
                while (reader.Read())
                {
                    if (reader.Current is AudioInfo audio)
                    {
                        list.Add(audio);
                    }
                }
            }
            return list;
        }

        public bool IsNameUsed(string name) => GetPlaylists().Any(p => p.PlaylistName == name);

        /// <summary>
        /// A new empty playlist, or null when the name is empty or already used.
        /// </summary>
        public PlaylistModel CreatePlaylist(string name)
        {
            if (string.IsNullOrEmpty(name) || IsNameUsed(name))
            {
                return null;
            }
            return ToModel(Command.Insert(name));
        }

        /// <summary>
        /// Deletes the playlists given by their ids; returns how many were deleted.
        /// </summary>
        public int DeletePlaylists(List<string> playlistIds)
        {
            int count = 0;
            foreach (string id in playlistIds.Distinct())
            {
                if (int.TryParse(id, out int playlistId) && Command.Delete(playlistId))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Adds the tracks that are not yet in the playlist.
        /// </summary>
        public bool AddTracks(int playlistId, IEnumerable<string> trackIds) => Command.AddMembers(playlistId, trackIds);

        public bool RemoveTracks(int playlistId, IEnumerable<string> trackIds) => Command.RemoveMembers(playlistId, trackIds);

        private PlaylistModel ToModel(Playlist playlist)
        {
            var tracks = GetPlaylistTracks(playlist.Id);
            return new PlaylistModel(playlist.Id, playlist.Name, tracks.Count, tracks.Select(t => t.ThumbnailPath).FirstOrDefault(t => t != null));
        }
    }
}
